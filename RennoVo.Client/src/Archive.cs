/*
 * Merges archive records that arrive as XML from the server into the local OleDb chat archive,
 * then rebuilds the current page. AddVisitorGroup walks the child nodes and decodes their Base64
 * attributes into an ArchiveEntry. Nodes with a "style" attribute carry a full record, which goes
 * to InsertEntry. The other nodes with children instead run a statement built from the time range,
 * area, optional language and country filters and chat id. The remaining helpers double quotes in
 * SQL values, cut visitor fields to fixed lengths and fill PeriodTimeStampTemplates with period
 * start times.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using ZALVATRA.Database.OleDb;

namespace RennoVo
{
	public partial class Archive : DatabaseControl
	{
		public void AddVisitorGroup(XmlNode mainNode)
		{
			// Does nothing unless connected and the control type is Full.
			if (!IsConnected() || m_DatabaseControlType != DatabaseControlType.Full) return;
			try
			{
				if (mainNode != null && mainNode.HasChildNodes)
				{
					foreach (XmlNode node in mainNode.ChildNodes)
					{
						// A missing attribute or unparsable value here skips only this node,
						// including its end-time update below, and the loop carries on.
						try
						{
							// Childless nodes produce no entry but still update the archive end
							// time below.
							if (node.ChildNodes.Count > 0)
							{
								ArchiveEntry entry = new ArchiveEntry();
								// Server times are shifted to local time by subtracting the
								// server's TimeDifference.
								entry.Started = new Timestamp(int.Parse(Base64.Decode(node.Attributes["rt"].InnerText)), ApplicationBaseClass.CurrentServer.TimeDifference, TimeDifferenceOperation.Subtract);
								entry.Ended = new Timestamp(int.Parse(Base64.Decode(node.Attributes["et"].InnerText)), ApplicationBaseClass.CurrentServer.TimeDifference, TimeDifferenceOperation.Subtract);
								entry.ChatId = Base64.Decode(node.Attributes["cid"].InnerText);
								entry.AreaCode = Base64.Decode(node.Attributes["area"].InnerText);
								entry.VoucherId = Base64.Decode(node.Attributes["vcid"].InnerText);
								entry.WaitingTime = Convert.ToInt32(Base64.Decode(node.Attributes["wt"].InnerText));
								entry.StartResult = (ChatStartResult)Enum.Parse(typeof(ChatStartResult), Base64.Decode(node.Attributes["sr"].InnerText));
								entry.EndResult = (ChatEndResult)Enum.Parse(typeof(ChatEndResult), Base64.Decode(node.Attributes["er"].InnerText));
								entry.TargetUser = new User(Base64.Decode(node.Attributes["uid"].InnerText), UserType.External);
								// Language and country are set only when the decoded code is a
								// known key; otherwise they keep the value the User constructor
								// gave.
								if (ApplicationBaseClass.Languages.ContainsKey(Base64.Decode(node.Attributes["ln"].InnerText)))
								{
									entry.TargetUser.Language = ApplicationBaseClass.Languages[Base64.Decode(node.Attributes["ln"].InnerText)];
								}
								if (GlobalClass.Countries.ContainsKey(Base64.Decode(node.Attributes["cc"].InnerText)))
								{
									entry.TargetUser.Country = GlobalClass.Countries[Base64.Decode(node.Attributes["cc"].InnerText)];
								}
								if (node.Attributes["style"] != null)
								{
									// A batch at least DataBox.DataItemLoads nodes long sets
									// m_Loading.
									if(mainNode.ChildNodes.Count >= DataBox.DataItemLoads)
										m_Loading = true;
									bool compact = Base64.Decode(node.Attributes["style"].InnerText) == StringLookup.Strings.Get(237424);
									entry.InternalSystemId = Base64.Decode(node.Attributes["isid"].InnerText);
									entry.TargetGroup = new UserGroup(Base64.Decode(node.Attributes["group"].InnerText));
									entry.TargetUser.Fullname = Base64.Decode(node.Attributes["name"].InnerText);
									entry.TargetUser.Company = Base64.Decode(node.Attributes["company"].InnerText);
									entry.TargetUser.Phone = Base64.Decode(node.Attributes["phone"].InnerText);
									entry.TargetUser.Email = Base64.Decode(node.Attributes["email"].InnerText);
									entry.TargetUser.Ip = Base64.Decode(node.Attributes["ip"].InnerText);
									entry.TargetUser.Host = Base64.Decode(node.Attributes["host"].InnerText);
									entry.TargetUser.CallMeBack = int.Parse(Base64.Decode(node.Attributes["cback"].InnerText));
									entry.TargetUser.Type = UserType.External;
									
									foreach (XmlNode child in node.ChildNodes)
									{
										if (child.Name == "chat")
										{
											entry.HTML = Base64.Decode(child.InnerText);
										}
										else if (child.Name == "plaintext")
										{
											entry.Plaintext = Base64.Decode(child.InnerText);
										}
									}
									// Compact HTML splits into two parts: parts[0] is the Base64
									// of the gzip bytes and parts[1] the decompressed length, e.g.
									// "1234", handed to GZIPDecompress; with no chat child HTML
									// stays null and the node is skipped by the outer catch.
									if (compact)
									{
										string[] parts = entry.HTML.Split(new string[] { StringLookup.Strings.Get(237430) }, StringSplitOptions.None);
										int plainSize = int.Parse(parts.GetValue(1).ToString());
										entry.HTML = Compression.GZIPDecompress(Convert.FromBase64String(parts.GetValue(0).ToString()), plainSize);
									}
									// Customs is rebuilt for each entry; key i is filled only when
									// a custom child's decoded id equals input i's Name and that
									// input is both Active and Custom.
									entry.TargetUser.Customs = new Dictionary<int, List<string>>();
									
									foreach (int i in ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.Inputs.Keys)
									{
										// A failure on one input drops just that input's value,
										// not the entry.
										try
										{
											foreach (XmlNode child in node.ChildNodes)
											{
												if (child.Name == "custom" && Base64.Decode(child.Attributes["id"].InnerText) == ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.Inputs[i].Name.ToString() && ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.Inputs[i].Active && ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.Inputs[i].Custom)
												{
													entry.TargetUser.Customs[i] = MainForm.GetLocalizedCustomValue(Base64.Decode(child.InnerText), i);
												}
											}
										}
										catch { }
									}

									InsertEntry(entry, Base64.Decode(node.Attributes["iso"].InnerText), false);
								}
								else
								{
									// Each filter is left out entirely when the language or
									// country could not be resolved.
									string languageFilter = entry.TargetUser.Language != null ? " AND [Language]='" + entry.TargetUser.Language.IsoTwoLetter + "' " : "";
									string countryFilter = entry.TargetUser.Country != null ? " AND [Country]='" + entry.TargetUser.Country.IsoTwoLetter + "' " : "";
									m_DbProvider.NQuery(StringLookup.Strings.Get(237630) + entry.Started.UnixTimestamp + StringLookup.Strings.Get(237694) + entry.Ended.UnixTimestamp + StringLookup.Strings.Get(237720) + EscapeSqlValue(entry.AreaCode) + StringLookup.Strings.Get(237750) + languageFilter + countryFilter + StringLookup.Strings.Get(237756) + EscapeSqlValue(entry.ChatId) + "' ");
								}
							}
							
							// A missing or non-numeric lt attribute stops this node before the end
							// time is stored.
							Timestamp LastActivity = new Timestamp(int.Parse(Base64.Decode(node.Attributes["lt"].InnerText)));
							
							// Updated per node, so the last node that succeeds sets the end time
							// passed to SetLastReception.
							ServerHashcodes.ArchiveEndTime = new Timestamp(int.Parse(Base64.Decode(node.Attributes["se"].InnerText))).UnixTimestamp.ToString();
							SetLastReception(ServerHashcodes.ArchiveEndTime,string.Empty);
						}
						catch (Exception)
						{
						}
					}
					// The page is rebuilt once, after every node has been handled.
					Build(m_PageCurrent);
				}
			}
			catch (Exception e)
			{
				ErrorHandles.HandleSystemError(e, true, GlobalClass.Debug, string.Empty);
			}
		}
		
		/// <summary>
		/// Finds Chats rows for the chat id, limited with pagefill to Ended at or before the
		/// entry's Ended. It deletes Messages rows whose Timestamp equals each Ended, closes the
		/// reader, then runs one looked-up statement.
		/// </summary>
		private void InsertEntry(ArchiveEntry entry, bool pagefill)
		{
			string endSql = string.Empty;
			if (pagefill)
				endSql = "AND [Ended]<=" + entry.Ended.UnixTimestamp + "";
			DbDataReader reader = m_DbProvider.Query("SELECT [Ended] FROM [Chats] WHERE [ChatId]='" + EscapeSqlValue(entry.ChatId) + "' " + endSql + " ");
			while (reader.Read())
			{
				m_DbProvider.NQuery("DELETE FROM [Messages] WHERE [ChatId]='" + EscapeSqlValue(entry.ChatId) + "' AND [Timestamp]='" + EscapeSqlValue(reader.GetString(reader.GetOrdinal("Ended"))) + "'");
			}
			reader.Close();
			m_DbProvider.NQuery(StringLookup.Strings.Get(238168));
		}
		
		/// <summary>
		/// Doubles each single quote, so O'Neil becomes O''Neil; null stays null.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Email and Company are read with no null test, so both must be non-null; Ip is cut only
		/// when present, to 64 chars, the others to 254.
		/// </summary>
		private static void setVisitorLanguageCountryIfEmpty(User u)
		{
			if (u.Language == null && ApplicationBaseClass.Languages.ContainsKey(Application.CurrentCulture.TwoLetterISOLanguageName.ToUpper()))
			{
				u.Language = ApplicationBaseClass.Languages[Application.CurrentCulture.TwoLetterISOLanguageName.ToUpper()];
			}
			if (u.Email.Length > 254)
			{
				u.Email = u.Email.Substring(0, 254);
			}
			if (!string.IsNullOrEmpty(u.Ip) && u.Ip.Length > 64)
			{
				u.Ip = u.Ip.Substring(0, 64);
			}
			if (u.Company.Length > 254)
			{
				u.Company = u.Company.Substring(0, 254);
			}
		}
		
		/// <summary>
		/// Appends seven values in order: today's midnight, week start, first of month, first of
		/// year, then now minus 7, 30 and 365 days.
		/// </summary>
		private static void BuildPeriodTimestamps()
		{
			PeriodTimeStampTemplates.Add(new Timestamp(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0)).UnixTimestamp);
			// Now minus (now minus midnight) leaves midnight; subtracting DayOfWeek days, Sunday
			// being 0, on a Wednesday (3) gives the previous Sunday's midnight.
			PeriodTimeStampTemplates.Add(Timestamp.Now() - (Timestamp.Now() - new Timestamp(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0)).UnixTimestamp) - Convert.ToDouble(DateTime.Now.DayOfWeek) * 86400);
			PeriodTimeStampTemplates.Add(new Timestamp(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 0, 0)).UnixTimestamp);
			PeriodTimeStampTemplates.Add(new Timestamp(new DateTime(DateTime.Now.Year, 1, 1, 0, 0, 0, 0)).UnixTimestamp);
			PeriodTimeStampTemplates.Add(Timestamp.Now() - 604800);
			PeriodTimeStampTemplates.Add(Timestamp.Now() - 2592000);
			PeriodTimeStampTemplates.Add(Timestamp.Now() - 31536000);
		}
		
	}
	
}
