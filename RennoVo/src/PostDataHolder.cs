/*
 * Collects pending changes in one queue per kind and turns them into a single form post. Other
 * code enqueues items through the getters. Append then calls one Add method per kind. Each Add
 * method drains its queue, drops items that lack a required id, and joins each field of the
 * remaining items with the "<<>>" splitter into parallel lists. Those lists go into a
 * NameValueCollection that is added to the connection's PostValues. Because the type is a struct,
 * copies share the same queue objects, so draining through one copy empties the queues that every
 * copy sees.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace RennoVo
{
	public struct PostDataHolder
	{
		/// <summary>
		/// These are the live queues, filled elsewhere and emptied by the Add methods during
		/// Append; every method below treats a null queue as empty.
		/// </summary>
		private Queue<ExternClosure> m_ExternClosures;
		private Queue<User> m_AcceptedConversations;
		private Queue<InternMessage> m_Messages;
		private Queue<Alert> m_Alerts;
		private Queue<UserForward> m_Forwards;
		private Queue<Filter> m_Filters;
		private Queue<VisitorGuide> m_VisitorGuides;
		private Queue<ChatRequest> m_ChatRequests;
		private Queue<Authentication> m_NewPasswords;
		private Queue<FileItem> m_DeletedFiles;
		private Queue<Visitcard> m_Visitcards;
		private Queue<UploadPicture> m_ProfilePictures;
		private Queue<UploadPicture> m_WebcamPictures;
		private Queue<string> m_CancelInvitations;
		private Queue<string> m_ExternalReloads;
		private Queue<OfflineMessage> m_AcceptedMessages;
		private Queue<BotFeedList> m_BotFeeds;

		private Queue<ExternClosure> m_BackupExternClosures;
		private Queue<User> m_BackupAcceptedConversations;
		private Queue<Alert> m_BackupAlerts;
		private Queue<InternMessage> m_BackupMessages;
		private Queue<ChatRequest> m_BackupChatRequests;
		private Queue<UserForward> m_BackupForwards;
		private Queue<Filter> m_BackupFilters;
		private Queue<VisitorGuide> m_BackupVisitorGuides;
		private Queue<Authentication> m_BackupNewPasswords;
		private Queue<FileItem> m_BackupDeletedFiles;
		private Queue<Visitcard> m_BackupVisitcards;
		private Queue<UploadPicture> m_BackupProfilePictures;
		private Queue<UploadPicture> m_BackupWebcamPictures;

		#region Post
		/// <summary>
		/// Separates the entries of every posted list. It is placed only between entries, never
		/// before the first or after the last, so three entries carry two separators.
		/// </summary>
		private const string m_PostPartialSplitter = "<<>>";
		/// <summary>
		/// These are the form keys under which the lists are posted. Some Add methods use the same
		/// keys as string literals (p_filters_ips, p_posts_pos, p_posts_pot), so a key changed here
		/// must also be changed there.
		/// </summary>
		private const string m_PostIndexAlerts = "p_alerts";
		private const string m_PostIndexAlertReceivers = "p_alert_receivers";
		private const string m_PostIndexAlertBrowsers = "p_alert_browsers";
		private const string m_PostIndexClosuresUsers = "p_closures_userids";
		private const string m_PostIndexClosuresTypes = "p_closures_types";
		private const string m_PostIndexClosuresBrowsers = "p_closures_browserids";
		private const string m_PostIndexMessagesHtml = "p_posts_pom";
		private const string m_PostIndexMessagesReceivers = "p_posts_por";
		private const string m_PostIndexMessagesTitles = "p_posts_pot";
		private const string m_PostIndexMessagesSpecials = "p_posts_pos";
		private const string m_PostIndexFiltersCreators = "p_filters_creators";
		private const string m_PostIndexFiltersCreateds = "p_filters_createds";
		private const string m_PostIndexFiltersEditors = "p_filters_editors";
		private const string m_PostIndexFiltersIps = "p_filters_ips";
		private const string m_PostIndexFiltersExpiredates = "p_filters_expiredates";
		private const string m_PostIndexFiltersTargettypes = "p_filters_targettypes";
		private const string m_PostIndexFiltersUserids = "p_filters_userids";
		private const string m_PostIndexFiltersReasons = "p_filters_reasons";
		private const string m_PostIndexFiltersFilternames = "p_filters_filternames";
		private const string m_PostIndexFiltersFilterids = "p_filters_filterids";
		private const string m_PostIndexFiltersActivestates = "p_filters_activestates";
		private const string m_PostIndexFiltersActiontypes = "p_filters_actiontypes";
		private const string m_PostIndexFiltersExertions = "p_filters_exertions";
		private const string m_PostIndexFiltersLanguages = "p_filters_languages";
		private const string m_PostIndexFiltersActiveipaddresses = "p_filters_activeipaddresses";
		private const string m_PostIndexFiltersActiveuserids = "p_filters_activeuserids";
		private const string m_PostIndexFiltersActivelanguages = "p_filters_activelanguages";
		private const string m_PostIndexForwardsUsers = "p_forwards_users";
		private const string m_PostIndexForwardsReceivers = "p_forwards_receivers";
		private const string m_PostIndexForwardsAdditions = "p_forwards_additions";
		private const string m_PostIndexForwardsConversations = "p_forwards_conversations";
		private const string m_PostIndexProfilePictures = "p_profile_pictures";
		private const string m_PostIndexWebcamPictures = "p_webcam_pictures";
		private const string m_PostIndexVisitcards = "p_visitcards";
		private const string m_PostIndexBannerName = "p_banner_name";
		private const string m_PostIndexBannerFile = "p_banner_file";
		private const string m_PostIndexCancelInvitations = "p_cancel_invitations";
		#endregion

		/// <summary>
		/// With _create true, every live queue starts empty. With false, every queue stays null,
		/// and each Add method then posts nothing. A default PostDataHolder likewise has only null
		/// queues, so enqueuing through a getter needs an instance built with true.
		/// </summary>
		public PostDataHolder(bool _create)
		{
			m_ExternClosures = null;
			m_Messages = null;
			m_Alerts = null;
			m_Forwards = null;
			m_Filters = null;
			m_AcceptedConversations = null;
			m_ChatRequests = null;
			m_VisitorGuides = null;
			m_NewPasswords = null;
			m_DeletedFiles = null;
			m_Visitcards = null;
			m_ProfilePictures = null;
			m_WebcamPictures = null;
			// The ternary gives this queue the same rule as the queues created in the block below.
			m_AcceptedMessages = _create ? new Queue<OfflineMessage>() : null;

			m_BackupExternClosures = null;
			m_BackupMessages = null;
			m_BackupAlerts = null;
			m_BackupForwards = null;
			m_BackupFilters = null;
			m_BackupAcceptedConversations = null;
			m_BackupChatRequests = null;
			m_BackupVisitorGuides = null;
			m_BackupNewPasswords = null;
			m_BackupDeletedFiles = null;
			m_BackupVisitcards = null;
			m_BackupProfilePictures = null;
			m_BackupWebcamPictures = null;

			if (_create)
			{
				m_ExternClosures = new Queue<ExternClosure>();
				m_Messages = new Queue<InternMessage>();
				m_Alerts = new Queue<Alert>();
				m_Forwards = new Queue<UserForward>();
				m_Filters = new Queue<Filter>();
				m_AcceptedConversations = new Queue<User>();
				m_ChatRequests = new Queue<ChatRequest>();
				m_VisitorGuides = new Queue<VisitorGuide>();
				m_NewPasswords = new Queue<Authentication>();
				m_DeletedFiles = new Queue<FileItem>();
				m_Visitcards = new Queue<Visitcard>();
				m_ProfilePictures = new Queue<UploadPicture>();
				m_WebcamPictures = new Queue<UploadPicture>();
				m_CancelInvitations = new Queue<string>();
				m_ExternalReloads = new Queue<string>();
				m_BotFeeds = new Queue<BotFeedList>();
			}
		}

		/// <summary>
		/// These setters replace the queue reference. Called on a copy of the struct, the change
		/// stays in that copy, while items enqueued through the getter reach the queue that all
		/// copies share.
		/// </summary>
		public Queue<Alert> Alerts
		{
			get{return m_Alerts;}
			set{m_Alerts = value;}
		}

		public Queue<Authentication> Passwords
		{
			get{return m_NewPasswords;}
			set{m_NewPasswords = value;}
		}

		public Queue<UserForward> Forwards
		{
			get{return m_Forwards;}
			set{m_Forwards = value;}
		}

		/// <summary>
		/// These static getters expose the banner key constants to other code; Append itself posts
		/// nothing under these keys.
		/// </summary>
		public static string PostIndexBannerName
		{
			get{return m_PostIndexBannerName;}
		}
		
		public static string PostIndexBannerFile
		{
			get{return m_PostIndexBannerFile;}
		}

		public Queue<InternMessage> Messages
		{
			get
			{
				return m_Messages;
			}
			set
			{
				m_Messages = value;
			}
		}

		public Queue<VisitorGuide> VisitorGuides
		{
			get{return m_VisitorGuides;}
		}

		public Queue<ChatRequest> ChatRequests
		{
			get{return m_ChatRequests;}
		}

		public Queue<Filter> Filters
		{
			get{return m_Filters;}
		}

		// The user ids of visitors whose open chat invitations are to be withdrawn.
		public Queue<string> CancelInvitations
		{
			get{return m_CancelInvitations;}
		}

		// The user ids of visitors whose data the server is to send again in full.
		public Queue<string> ExternalReloads
		{
			get{return m_ExternalReloads;}
		}

		// The offline messages an operator took in progress or closed.
		public Queue<OfflineMessage> AcceptedMessages
		{
			get{return m_AcceptedMessages;}
		}

		// The bots' answers lists to store at the server (EditBotFeedItems' Apply).
		public Queue<BotFeedList> BotFeeds
		{
			get{return m_BotFeeds;}
		}

		public Queue<ExternClosure> ExternClosures
		{
			get{return m_ExternClosures;}
		}

		public Queue<User> AcceptedConversations
		{
			get{return m_AcceptedConversations;}
		}

		public Queue<Visitcard> Visitcards
		{
			get{return m_Visitcards;}
		}

		public Queue<UploadPicture> ProfilePictures
		{
			get{return m_ProfilePictures;}
		}

		public Queue<UploadPicture> WebcamPictures
		{
			get{return m_WebcamPictures;}
		}

		public Queue<FileItem> DeletedFiles
		{
			get{return m_DeletedFiles;}
		}

		/// <summary>
		/// Each Add step runs in its own try block, so an exception ends only that kind. The kinds
		/// after it are still added, and the items that kind had already dequeued do not return to
		/// the queue. The collection is added to PostValues even when every queue was empty.
		/// </summary>
		public void Append(ServerPostConnection _connection)
		{
			NameValueCollection nc = new NameValueCollection();

			//closures
			try{AddClosures(nc);}catch{}

			//intern filters
			try{AddFilters(nc);}catch{}

			//messages
			try{AddMessages(nc);}catch{}

			//supervised users
			try{AddForwards(nc);}catch{}

			//accepted conversations
			try{AddAcceptedConversations(nc);}catch{}

			//offline messages taken in progress or closed
			try{AddAcceptedMessages(nc);}catch{}

			//volatile chat requests
			try{AddRequests(nc);}catch{}

			//withdrawn invitations
			try{AddCancelInvitations(nc);}catch{}

			//alerts
			try{AddAlerts(nc);}catch{}

			//guides
			try{AddGuides(nc);}catch{}

			//new passwords
			try{AddPasswords(nc);}catch{}

			//new visitcards
			try{AddVisitcards(nc);}catch{}

			//new profile pictures
			try{AddProfilePictures(nc);}catch{}

			//new webcam pictures
			try{AddWebcamPictures(nc);}catch{}

			//discarded files
			try{AddDiscardedFiles(nc);}catch{}

			//bot answers
			try{AddBotFeeds(nc);}catch{}

			_connection.PostValues.Add(nc);
		}

		/// <summary>
		/// Clears only the backup references; the live queues and any items already dequeued are
		/// not touched.
		/// </summary>
		public void BackupDataUnset()
		{
			m_BackupExternClosures = null;
			m_BackupAcceptedConversations = null;
			m_BackupAlerts = null;
			m_BackupMessages = null;
			m_BackupChatRequests = null;
			m_BackupForwards = null;
			m_BackupFilters = null;
			m_BackupVisitorGuides = null;
			m_BackupNewPasswords = null;
			m_BackupDeletedFiles = null;
			m_BackupVisitcards = null;
			m_BackupProfilePictures = null;
			m_BackupWebcamPictures = null;
		}

		/// <summary>
		/// Closures already marked as transmitted are dequeued and dropped without being posted.
		/// Each kept closure adds one entry to four parallel lists: its queue XML under p_e, and
		/// its user's SystemId, its type and its user's BrowserId under the closure keys. For
		/// closures of users U1 and U2, the users list reads U1&lt;&lt;&gt;&gt;U2, and entry i of
		/// every list belongs to the same closure.
		/// </summary>
		private void AddClosures(NameValueCollection _collection)
		{
			if(m_ExternClosures != null && m_ExternClosures.Count > 0)
			{
				string closuresToPost = "";
				string closuresUsers = "";
				string closuresTypes = "";
				string closuresBrowsers = "";
				while(m_ExternClosures != null && m_ExternClosures.Count > 0)
				{
					ExternClosure c = m_ExternClosures.Dequeue();

					if(!c.IsTransmittedClosure)
					{
						// ToQueueXml runs before the user check, so a closure with no user or no
						// SystemId is still serialized once and then dropped.
						string original = c.ToQueueXml();
						if(c.User == null || c.User.SystemId == null)
							continue;
						closuresToPost += (closuresToPost == "" ? "" : m_PostPartialSplitter) + original;
						closuresUsers += (closuresUsers == "" ? "" : m_PostPartialSplitter) + c.User.SystemId;
						closuresTypes += (closuresTypes == "" ? "" : m_PostPartialSplitter) + c.Type.ToString();
						closuresBrowsers += (closuresBrowsers == "" ? "" : m_PostPartialSplitter) + c.User.BrowserId;
					}
				}

				// Nothing is added when every closure was skipped, so closure keys are never
				// posted with empty lists.
				if(closuresToPost != "")
				{
					_collection.Add(m_PostIndexClosuresUsers, closuresUsers);
					_collection.Add(m_PostIndexClosuresTypes, closuresTypes);
					_collection.Add(m_PostIndexClosuresBrowsers, closuresBrowsers);
					_collection.Add("p_e", closuresToPost);
				}
			}
		}

		/// <summary>
		/// Filters without an Id are dropped. Each kept filter adds one entry to seventeen parallel
		/// lists: dates as Unix timestamps, flags as 1 or 0, and a missing target, creator or
		/// editor as the text null. The target type is sent as its class name, such as Visitor. An
		/// exception for one filter is passed to ErrorHandles with the tag ADDFILTERS, and the loop
		/// goes on with the next filter.
		/// </summary>
		private void AddFilters(NameValueCollection _collection)
		{
			if(m_Filters != null && m_Filters.Count > 0)
			{
				string filterPost = "";
				string filterIps = "";
				string filterExpireDates = "";
				string filterTargetTypes = "";
				string filterUserIds = "";
				string filterCreators = "";
				string filterEditors = "";
				string filterCreateds = "";
				string filterFilternames = "";
				string filterFilterids = "";
				string filterActivestates = "";
				string filterActionsTypes = "";
				string filterExertions = "";
				string filterLanguages = "";
				string filterActiveIPs = "";
				string filterActiveUserIds = "";
				string filterActiveLanguages = "";
                
				while (m_Filters != null && m_Filters.Count > 0)
				{
					try
					{
						Filter f = m_Filters.Dequeue();
						if (f.Id != null)
						{
							filterPost += (filterPost == "" ? "" : m_PostPartialSplitter) + f.ToQueueXml();
							filterIps += (filterIps == "" ? "" : m_PostPartialSplitter) + f.IP;
							filterUserIds += (filterUserIds == "" ? "" : m_PostPartialSplitter) + f.UserID;
							filterExpireDates += (filterExpireDates == "" ? "" : m_PostPartialSplitter) + f.ExpireDate.UnixTimestamp;
							filterTargetTypes += (filterTargetTypes == "" ? "" : m_PostPartialSplitter) + (f.TargetType == null ? "null" : f.TargetType.GetType().Name);
							filterCreators += (filterCreators == "" ? "" : m_PostPartialSplitter) + (f.Creator != null ? f.Creator.SystemId : "null");
							filterEditors += (filterEditors == "" ? "" : m_PostPartialSplitter) + (f.Editor != null ? f.Editor.SystemId : "null");
							filterCreateds += (filterCreateds == "" ? "" : m_PostPartialSplitter) + f.Created.UnixTimestamp;
							filterFilternames += (filterFilternames == "" ? "" : m_PostPartialSplitter) + f.Name;
							filterFilterids += (filterFilterids == "" ? "" : m_PostPartialSplitter) + f.Id;
							filterActivestates += (filterActivestates == "" ? "" : m_PostPartialSplitter) + (f.ActiveState ? "1" : "0");
							filterActionsTypes += (filterActionsTypes == "" ? "" : m_PostPartialSplitter) + f.PostActionType.ToString();
							filterExertions += (filterExertions == "" ? "" : m_PostPartialSplitter) + (f.ExertUponConditionFalse ? "1" : "0");
							filterLanguages += (filterLanguages == "" ? "" : m_PostPartialSplitter) + f.Language;
							filterActiveIPs += (filterActiveIPs == "" ? "" : m_PostPartialSplitter) + f.ActiveFilterIpAddress;
							filterActiveUserIds += (filterActiveUserIds == "" ? "" : m_PostPartialSplitter) + f.ActiveFilterUserID;
							filterActiveLanguages += (filterActiveLanguages == "" ? "" : m_PostPartialSplitter) + f.LanguageActive;
							// Besides building the post, a filter aimed at a visitor removes that
							// visitor's user id from Visitor.ChatQueue, and a Block filter also
							// removes the filter's UserID there. Both steps are skipped when
							// ChatQueue is null.
							if (f.TargetType is Visitor && Visitor.ChatQueue != null)
							{
							    Visitor.ChatQueue.Remove(((Visitor)f.TargetType).UserId);
							}
							if (f.PostActionType == PostActionType.Block)
							{
								if (Visitor.ChatQueue != null)
									Visitor.ChatQueue.Remove(f.UserID);
							}
						}
					}
					catch (Exception ex) { ErrorHandles.HandleSystemError(ex, false, false, "ADDFILTERS"); }
				}
				if (filterPost != "")
				{
					// This literal key is the same string as m_PostIndexFiltersIps.
					_collection.Add("p_filters_ips", filterIps);
					_collection.Add(m_PostIndexFiltersCreators, filterCreators);
					_collection.Add(m_PostIndexFiltersEditors, filterEditors);
					_collection.Add(m_PostIndexFiltersCreateds, filterCreateds);
					// The reasons key gets one localized text for the whole post rather than one
					// entry per filter, so it is not a parallel list.
					_collection.Add(m_PostIndexFiltersReasons, GlobalResources.Language.GetString("global_filter_force_copy"));
					_collection.Add(m_PostIndexFiltersExpiredates, filterExpireDates);
					_collection.Add(m_PostIndexFiltersTargettypes, filterTargetTypes);
					_collection.Add(m_PostIndexFiltersUserids, filterUserIds);
					_collection.Add(m_PostIndexFiltersFilternames, filterFilternames);
					_collection.Add(m_PostIndexFiltersFilterids, filterFilterids);
					_collection.Add(m_PostIndexFiltersActivestates, filterActivestates);
					_collection.Add(m_PostIndexFiltersActiontypes, filterActionsTypes);
					_collection.Add(m_PostIndexFiltersExertions, filterExertions);
					_collection.Add(m_PostIndexFiltersLanguages, filterLanguages);
					_collection.Add(m_PostIndexFiltersActiveipaddresses, filterActiveIPs);
					_collection.Add(m_PostIndexFiltersActiveuserids, filterActiveUserIds);
					_collection.Add(m_PostIndexFiltersActivelanguages, filterActiveLanguages);
					// p_f carries the filters' queue XML, in the same order as every list above.
					_collection.Add("p_f", filterPost);
				}
			}
		}

		/// <summary>
		/// A forward is posted only when both the forwarded user and the receiver are set. The user
		/// is identified by SystemId and the receiver by BrowserId, and the conversation and the
		/// added text go into lists of the same order.
		/// </summary>
		private void AddForwards(NameValueCollection _collection)
		{
			if (m_Forwards != null && m_Forwards.Count > 0)
			{
				string usersPost = "";
				string receiversPost = "";
				string conversationsPost = "";
				string additionsPost = "";

				while (m_Forwards != null && m_Forwards.Count > 0)
				{
					UserForward forward = m_Forwards.Dequeue();
					if (forward.ForwardedUser != null && forward.Receiver != null)
					{
						usersPost += (usersPost == "" ? "" : m_PostPartialSplitter) + forward.ForwardedUser.SystemId;
						receiversPost += (receiversPost == "" ? "" : m_PostPartialSplitter) + forward.Receiver.BrowserId;
						conversationsPost += (conversationsPost == "" ? "" : m_PostPartialSplitter) + forward.Conversation;
						additionsPost += (additionsPost == "" ? "" : m_PostPartialSplitter) + forward.AdditionText;
					}
				}
				if (usersPost != "")
				{
					_collection.Add(m_PostIndexForwardsUsers, usersPost);
					_collection.Add(m_PostIndexForwardsReceivers, receiversPost);
					_collection.Add(m_PostIndexForwardsAdditions, additionsPost);
					_collection.Add(m_PostIndexForwardsConversations, conversationsPost);
				}
			}
		}

		/// <summary>
		/// A guide is kept only when its visitor and that visitor's UserId are set and its queue
		/// XML is not empty. An exception for one guide, including one thrown by ToQueueXml, drops
		/// just that guide.
		/// </summary>
		private void AddGuides(NameValueCollection _collection)
		{
			if (m_VisitorGuides != null && m_VisitorGuides.Count > 0)
			{
				string guidesPost = "";
				while (m_VisitorGuides != null && m_VisitorGuides.Count > 0)
				{
					try
					{
						VisitorGuide guide = m_VisitorGuides.Dequeue();
						string guideXml = guide.ToQueueXml();
						if (guide.VisitorToGuide != null && guide.VisitorToGuide.UserId != null && guideXml != "")
							guidesPost += (guidesPost == "" ? "" : m_PostPartialSplitter) + guideXml;
					}
					catch { }
				}
				if (guidesPost != "")
				{
					_collection.Add("p_guides", guidesPost);
				}
			}
		}

		/// <summary>
		/// An alert needs both its Visitor and its BrowserId. The receivers list holds the
		/// visitor's UserId, so alert i, receiver i and browser i belong together.
		/// </summary>
		private void AddAlerts(NameValueCollection _collection)
		{
			if (m_Alerts != null && m_Alerts.Count > 0)
			{
				string alertsPost = "";
				string alertsReceivers = "";
				string alertsBrowsers = "";
				while (m_Alerts != null && m_Alerts.Count > 0)
				{
					Alert alert = m_Alerts.Dequeue();
					if (alert.Visitor != null && alert.BrowserId != null)
					{
						alertsPost += (alertsPost == "" ? "" : m_PostPartialSplitter) + alert.ToQueueXml();
						alertsReceivers += (alertsReceivers == "" ? "" : m_PostPartialSplitter) + alert.Visitor.UserId;
						alertsBrowsers += (alertsBrowsers == "" ? "" : m_PostPartialSplitter) + alert.BrowserId;
					}
				}
				if (alertsPost != "")
				{
					_collection.Add(m_PostIndexAlertReceivers, alertsReceivers);
					_collection.Add(m_PostIndexAlertBrowsers, alertsBrowsers);
					_collection.Add(m_PostIndexAlerts, alertsPost);
				}
			}
		}

		/// <summary>
		/// Requests without a RequesterId are dropped; only their queue XML is posted, as one list
		/// under p_chat_requests.
		/// </summary>
		private void AddRequests(NameValueCollection _collection)
		{
			if (m_ChatRequests != null && m_ChatRequests.Count > 0)
			{
				string requestsPost = "";
				while (m_ChatRequests != null && m_ChatRequests.Count > 0)
				{
					ChatRequest request = m_ChatRequests.Dequeue();
					if (request.RequesterId != null)
						requestsPost += (requestsPost == "" ? "" : m_PostPartialSplitter) + request.ToQueueXml();
				}
				if (requestsPost != "")
				{
					_collection.Add("p_chat_requests", requestsPost);
				}
			}
		}

		/// <summary>
		/// The user ids of the visitors whose open invitations the operator withdraws.
		/// </summary>
		private void AddCancelInvitations(NameValueCollection _collection)
		{
			// No check runs before the loop: a null or empty queue leaves cancelPost empty, and
			// nothing is added. Ids are posted as they stand, with no filtering, so ids v1 and v2
			// become v1<<>>v2.
			string cancelPost = "";
			while (m_CancelInvitations != null && m_CancelInvitations.Count > 0)
				cancelPost += (cancelPost == "" ? "" : m_PostPartialSplitter) + m_CancelInvitations.Dequeue();
			if (cancelPost != "")
				_collection.Add(m_PostIndexCancelInvitations, cancelPost);
		}

		/// <summary>
		/// A user is kept when its SystemId is set, but the list posted under p_accepteds holds the
		/// user's BrowserId.
		/// </summary>
		private void AddAcceptedConversations(NameValueCollection _collection)
		{
			if (m_AcceptedConversations != null && m_AcceptedConversations.Count > 0)
			{
				string acceptedPost = "";
				while (m_AcceptedConversations != null && m_AcceptedConversations.Count > 0)
				{
					User u = m_AcceptedConversations.Dequeue();
					if (u.SystemId != null)
						acceptedPost += (acceptedPost == "" ? "" : m_PostPartialSplitter) + u.BrowserId;
				}
				if (acceptedPost != "")
				{
					_collection.Add("p_accepteds", acceptedPost);
				}
			}
		}

		/// <summary>
		/// Posts the offline messages' new status: ids, statuses (1 in progress, 2 closed) and
		/// editors, each list split by the partial splitter.
		/// </summary>
		private void AddAcceptedMessages(NameValueCollection _collection)
		{
			// Unlike the other Add methods, this one drops no message, and any status other than
			// Closed is sent as 1. A closed message 7 edited by E1 and an open message 8 edited by
			// E2 give ids 7<<>>8, statuses 2<<>>1 and editors E1<<>>E2.
			if (m_AcceptedMessages != null && m_AcceptedMessages.Count > 0)
			{
				string ids = "";
				string statuses = "";
				string editors = "";
				while (m_AcceptedMessages.Count > 0)
				{
					OfflineMessage m = m_AcceptedMessages.Dequeue();
					ids += (ids == "" ? "" : m_PostPartialSplitter) + m.Id;
					statuses += (statuses == "" ? "" : m_PostPartialSplitter) + (m.Status == TicketStatus.Closed ? "2" : "1");
					editors += (editors == "" ? "" : m_PostPartialSplitter) + m.Editor;
				}
				_collection.Add("p_om_ids", ids);
				_collection.Add("p_om_statuses", statuses);
				_collection.Add("p_om_editors", editors);
			}
		}

		/// <summary>
		/// A message needs both an ID and a ReceiverId. Its queue XML, receiver, special and title
		/// land at the same index in four lists; the literal keys p_posts_pos and p_posts_pot are
		/// the same strings as the specials and titles constants.
		/// </summary>
		private void AddMessages(NameValueCollection _collection)
		{
			if (m_Messages != null && m_Messages.Count > 0)
			{
				string messagesPost = "";
				string messagesReceivers = "";
				string messagesSpecials = "";
				string messagesTitles = "";
				while (m_Messages != null && m_Messages.Count > 0)
				{
					InternMessage m = m_Messages.Dequeue();
					if (m.ID != null && m.ReceiverId != null)
					{
						messagesPost += (messagesPost == "" ? "" : m_PostPartialSplitter) + m.ToQueueXml();
						messagesReceivers += (messagesReceivers == "" ? "" : m_PostPartialSplitter) + m.ReceiverId;
						String specs = m.Special;
						messagesSpecials += (messagesSpecials == "" ? "" : m_PostPartialSplitter) + specs;
						messagesTitles += (messagesTitles == "" ? "" : m_PostPartialSplitter) + m.Title;
					}
				}
				if (messagesPost != "")
				{
					_collection.Add("p_posts_pos", messagesSpecials);
					_collection.Add("p_posts_pot", messagesTitles);
					_collection.Add(m_PostIndexMessagesReceivers, messagesReceivers);
					_collection.Add(m_PostIndexMessagesHtml, messagesPost);
				}
			}
		}

		/// <summary>
		/// Each kept entry adds two values to a single list: the SystemId, then the MD5 hex of the
		/// new password. The server therefore reads the list in pairs, so users A and B give
		/// A&lt;&lt;&gt;&gt;hashA&lt;&lt;&gt;&gt;B&lt;&lt;&gt;&gt;hashB. Entries without a SystemId
		/// are dropped.
		/// </summary>
		private void AddPasswords(NameValueCollection _collection)
		{
			if (m_NewPasswords != null && m_NewPasswords.Count > 0)
			{
				string passwordPost = "";
				while (m_NewPasswords != null && m_NewPasswords.Count > 0)
				{
					Authentication a = m_NewPasswords.Dequeue();
					if (a.SystemId != null)
						passwordPost += (passwordPost == "" ? "" : m_PostPartialSplitter) + a.SystemId + m_PostPartialSplitter + MD5Functions.MD5Encode(a.NewPassword);
				}
				if (passwordPost != "")
				{
					_collection.Add("passchangerequests", passwordPost);
				}
			}
		}

		/// <summary>
		/// Lists without a BotId are dropped; the rest are posted under p_botfeeds as queue XML.
		/// </summary>
		private void AddBotFeeds(NameValueCollection _collection)
		{
			if (m_BotFeeds != null && m_BotFeeds.Count > 0)
			{
				string feedsPost = "";
				while (m_BotFeeds != null && m_BotFeeds.Count > 0)
				{
					BotFeedList list = m_BotFeeds.Dequeue();
					if (list.BotId != null)
						feedsPost += (feedsPost == "" ? "" : m_PostPartialSplitter) + list.ToQueueXml();
				}
				if (feedsPost != "")
				{
					_collection.Add("p_botfeeds", feedsPost);
				}
			}
		}

		/// <summary>
		/// Only file names are posted, under the key df; items with a null FileName are dropped.
		/// </summary>
		private void AddDiscardedFiles(NameValueCollection _collection)
		{
			if (m_DeletedFiles != null && m_DeletedFiles.Count > 0)
			{
				string fileindex = "";
				while (m_DeletedFiles != null && m_DeletedFiles.Count > 0)
				{
					FileItem file = m_DeletedFiles.Dequeue();
					if (file.FileName != null)
						fileindex += (fileindex == "" ? "" : m_PostPartialSplitter) + file.FileName;
				}
				if (fileindex != "")
				{
					_collection.Add("df", fileindex);
				}
			}
		}

		/// <summary>
		/// Visitcards without a UserId are dropped; the rest are posted as queue XML under the
		/// visitcards key.
		/// </summary>
		private void AddVisitcards(NameValueCollection _collection)
		{
			if (m_Visitcards != null && m_Visitcards.Count > 0)
			{
				string visitcardsPost = "";
				while (m_Visitcards != null && m_Visitcards.Count > 0)
				{
					Visitcard v = m_Visitcards.Dequeue();
					if (v.UserId != null)
						visitcardsPost += (visitcardsPost == "" ? "" : m_PostPartialSplitter) + v.ToQueueXml();
				}
				if (visitcardsPost != "")
				{
					_collection.Add(m_PostIndexVisitcards, visitcardsPost);
				}
			}
		}
		
		/// <summary>
		/// Pictures without a UserId are dropped, and the rest are posted as queue XML under the
		/// profile pictures key.
		/// </summary>
		private void AddProfilePictures(NameValueCollection _collection)
		{
			if (m_ProfilePictures != null && m_ProfilePictures.Count > 0)
			{
				string picturePost = "";

				while (m_ProfilePictures != null && m_ProfilePictures.Count > 0)
				{
					UploadPicture pic = m_ProfilePictures.Dequeue();
					if (pic.UserId != null)
						picturePost += (picturePost == "" ? "" : m_PostPartialSplitter) + pic.ToQueueXml();
				}
				if (picturePost != "")
				{
					_collection.Add(m_PostIndexProfilePictures, picturePost);
				}
			}
		}
		
		/// <summary>
		/// This has the same shape as AddProfilePictures, but reads the webcam queue and posts
		/// under the webcam pictures key.
		/// </summary>
		private void AddWebcamPictures(NameValueCollection _collection)
		{
			if (m_WebcamPictures != null && m_WebcamPictures.Count > 0)
			{
				string picturePost = "";

				while (m_WebcamPictures != null && m_WebcamPictures.Count > 0)
				{
					UploadPicture pic = m_WebcamPictures.Dequeue();
					if (pic.UserId != null)
						picturePost += (picturePost == "" ? "" : m_PostPartialSplitter) + pic.ToQueueXml();
				}
				if (picturePost != "")
				{
					_collection.Add(m_PostIndexWebcamPictures, picturePost);
				}
			}
		}
		
		/// <summary>
		/// Scans the closures queue without dequeuing and returns true when a closure not yet
		/// marked transmitted has a user with the same BrowserId as _user. Once Append has drained
		/// the queue, the result is false. An exception inside the loop is caught and the value
		/// found so far is returned, so a null queue gives false.
		/// </summary>
		public bool IsWaitingClosed(User _user)
		{
			bool found=false;
			try
			{
				foreach(ExternClosure closure in m_ExternClosures)
				{
					if(!closure.IsTransmittedClosure)
						if(closure.User != null && closure.User.BrowserId == _user.BrowserId)
							found=true;
				}
			}
			catch(Exception){}
			return found;
		}
	}
}
