/*
 * Applies visitor and browser updates from the server's XML to the shared visitor registry, and
 * retires visitors that have expired. UpdateVisitorFromXml decodes Base64 attributes in four
 * guarded stages. It reads the visitor details only when the ip changes, then the browser and its
 * page history, then stores that browser in the visitor's Browsers and History, and finally
 * handles the chat-request state and registration in DataBox.RegisteredVisitors. When too little
 * data arrives, it instead queues the visitor's id in DataBox.PostData.ExternalReloads and sets
 * DataBox.ShoutPollNeeded. ResolveVisitors finds expired visitors, and ArchiveVisitor moves each
 * into ClosedVisitors, whose History is restored if the same user id reappears with a new ip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Net;
using System.Resources;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using RennoVo;
using RennoVo.Lib;
using RennoVo.Properties;


namespace RennoVo
{
    public partial class VisitorView : UserControl
    {
        #region  Handle Visitors

        /// <summary>
        /// Each stage has its own try/catch that logs through ErrorHandles.HandleSystemError and
        /// returns. A failure leaves the visitor with whatever earlier stages already wrote and
        /// skips registration, and the outer catch covers anything else. partnerCreated is used
        /// only in the outer error message.
        /// </summary>
        private static void UpdateVisitorFromXml(Visitor visitor, XmlNode xmlBrowserNode, XmlNode xmlVisitorNode, bool partnerCreated)
        {
            try
            {
                Uri uri;
                bool created = false;

                // A placeholder with an empty id, replaced once the browser node is parsed.
                BrowserItem browser = new BrowserItem("");

                try
                {
                    // Visitor details are parsed only when the server sends a non-empty ip
                    // attribute whose decoded value differs from visitor.Ip. With a missing or
                    // unchanged ip the stored details are kept, and the method goes on to the
                    // browser node only if this visitor is already registered.
                    if (xmlVisitorNode.Attributes["ip"] != null && !string.IsNullOrEmpty(xmlVisitorNode.Attributes["ip"].InnerText) && (visitor.Ip != Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Ip].InnerText)))
                    {
                        // A user id found among ClosedVisitors gets its earlier browser history
                        // back, so browsers from before the visitor was archived stay visible.
                        if (ClosedVisitors.ContainsKey(visitor.UserId))
                        {
                            visitor.History = ClosedVisitors[visitor.UserId].History;
                        }

                        visitor.Ip = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Ip].InnerText);
                        visitor.Host = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Host].InnerText);

                        try
                        {
                            // Coordinates are parsed with the invariant culture, so the decimal
                            // separator must be a point whatever the client's locale; for example
                            // "48.1" gives 48.1.
                            if (xmlVisitorNode.Attributes[ConstantAttribute.Longitude] != null && !string.IsNullOrEmpty(xmlVisitorNode.Attributes[ConstantAttribute.Longitude].InnerText))
                                visitor.Longitude = Convert.ToDouble(Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Longitude].InnerText), CultureInfo.InvariantCulture);
                            if (xmlVisitorNode.Attributes[ConstantAttribute.Latitude] != null && !string.IsNullOrEmpty(xmlVisitorNode.Attributes[ConstantAttribute.Latitude].InnerText))
                                visitor.Latitude = Convert.ToDouble(Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Latitude].InnerText), CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                            // A coordinate that fails to parse is logged together with both raw
                            // decoded values, and the remaining visitor details are still read.
                            GlobalClass.MainWindow.BottomControl.SystemLog.AnnounceAction(GlobalResources.Language.GetString("label_message_geoloc_crippled") + " (" + Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Latitude].InnerText) + ", " + Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Longitude].InnerText) + ")", LogType.Error, false, true, new Timestamp().UnixTimestamp, false);
                        }

                        // Region, city, ISP, visits and geo result are optional: each is set only
                        // when its attribute is present and non-empty, otherwise the previous
                        // value stays.
                        if (xmlVisitorNode.Attributes[ConstantAttribute.Region] != null && !string.IsNullOrEmpty(xmlVisitorNode.Attributes[ConstantAttribute.Region].InnerText))
                        {
                            visitor.Region = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Region].InnerText);
                        }
                        if (xmlVisitorNode.Attributes[ConstantAttribute.City] != null && !string.IsNullOrEmpty(xmlVisitorNode.Attributes[ConstantAttribute.City].InnerText))
                        {
                            visitor.City = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.City].InnerText);
                        }
                        if (xmlVisitorNode.Attributes[ConstantAttribute.Isp] != null && !string.IsNullOrEmpty(xmlVisitorNode.Attributes[ConstantAttribute.Isp].InnerText))
                        {
                            visitor.ISP = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Isp].InnerText);
                        }
                        if (xmlVisitorNode.Attributes[ConstantAttribute.Visits] != null && !string.IsNullOrEmpty(xmlVisitorNode.Attributes[ConstantAttribute.Visits].InnerText))
                        {
                            // Int32.Parse throws on a non-numeric visit count, which ends this
                            // stage through the catch below.
                            visitor.Visits = Int32.Parse(Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Visits].InnerText));
                        }
                        if (xmlVisitorNode.Attributes[ConstantAttribute.GeoResult] != null && !string.IsNullOrEmpty(xmlVisitorNode.Attributes[ConstantAttribute.GeoResult].InnerText))
                        {
                            // Enum.Parse expects a GeoResultType member name or its numeric value;
                            // anything else throws and ends this stage.
                            visitor.GeoResult = (GeoResultType)Enum.Parse(typeof(GeoResultType), Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.GeoResult].InnerText));
                        }

                        // Blocked is stored as Success, so after this update the visitor does not
                        // carry the Blocked state.
                        if (visitor.GeoResult == GeoResultType.Blocked)
                            visitor.GeoResult = GeoResultType.Success;

                        HandleGeoResult(visitor);
                        // Unlike the optional fields above, these attributes are read without a
                        // null check, so each must be present. A missing one throws, and the catch
                        // below logs and returns before the browser node is read.
                        visitor.Resolution = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Resolution].InnerText);
                        visitor.TimezoneOffset = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.TimezoneOffset].InnerText);
                        visitor.Browser = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Browser].InnerText);
                        visitor.OperatingSystem = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.OsSystem].InnerText);
                        // Javascript is true only when the decoded text equals ConstantValue.Yes;
                        // any other text gives false.
                        visitor.Javascript = Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Javascript].InnerText) == ConstantValue.Yes;
                        // Exittime is given in Unix seconds and is shifted by the server's
                        // TimeDifference using the Subtract operation.
                        visitor.VisitLast = new Timestamp(Convert.ToInt32(Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Exittime].InnerText)), ApplicationBaseClass.CurrentServer.TimeDifference, TimeDifferenceOperation.Subtract);

                        // A country code is uppercased when the uppercased key exists in
                        // GlobalClass.Countries, so "de" is looked up as "DE". Otherwise the
                        // decoded text is passed to GetBrowserCountry unchanged.
                        if (xmlVisitorNode.Attributes[ConstantAttribute.Shortcountryname] != null && !string.IsNullOrEmpty(xmlVisitorNode.Attributes[ConstantAttribute.Shortcountryname].InnerText) && GlobalClass.Countries.ContainsKey(Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Shortcountryname].InnerText).ToUpper()))
                        {
                            visitor.Location = GlobalClass.Countries.GetBrowserCountry(Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Shortcountryname].InnerText).ToUpper());
                        }
                        else
                        {
                            visitor.Location = GlobalClass.Countries.GetBrowserCountry(Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Shortcountryname].InnerText));
                        }

                        visitor.Language = ApplicationBaseClass.Languages.GetBrowserLanguage(Base64.Decode(xmlVisitorNode.Attributes[ConstantAttribute.Language].InnerText));
                        ManageLocation(visitor);
                        DoLookUp(visitor);

                        try
                        {
                            // A reverse DNS lookup starts only when IP masking is off and the
                            // server sent no real host (empty, or the same as the ip). The
                            // "pending" text shows until HostCallback completes on a thread-pool
                            // thread with the visitor as state.
                            if (!ApplicationBaseClass.CurrentServer.PHPSiteConfiguration.MaskIP && (String.IsNullOrEmpty(visitor.Host) || visitor.Ip == visitor.Host))
                            {
                                visitor.Host = GlobalResources.Language.GetString("pending");
                                // IPAddress.Parse throws on text that is not an IP address; the
                                // empty catch below then swallows it, and the host keeps the
                                // pending text.
                                Dns.BeginGetHostEntry(IPAddress.Parse(visitor.Ip), HostCallback, visitor);
                            }
                            else if (String.IsNullOrEmpty(visitor.Host) || visitor.Host == visitor.Ip)
                            {
                                // Reached only when IP masking is on and no real host was sent,
                                // because the same host test already started a lookup when masking
                                // is off.
                                visitor.Host = GlobalResources.Language.GetString("nohost");
                            }
                        }
                        catch
                        {

                        }
                    }
                    else if (!DataBox.RegisteredVisitors.ContainsValue(visitor))
                    {
                        DataBox.PostData.ExternalReloads.Enqueue(visitor.UserId);
                        DataBox.ShoutPollNeeded = true;
                        return;
                    }
                }
                catch (Exception exc)
                {
                    ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "Error Parsing XML-Visitor-Node. Partner created: " + created);
                    return;
                }

                int parseStage = 0;

                try
                {
                    // The browser id is required: a missing Id attribute throws, and this stage
                    // logs and returns.
                    browser = new BrowserItem(Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.Id].InnerText));

                    // Referrer stays null unless the attribute exists, decodes to non-empty text
                    // and parses as a relative or absolute Uri.
                    browser.Referrer = xmlBrowserNode.Attributes[ConstantAttribute.Referrer] != null && !String.IsNullOrEmpty(Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.Referrer].InnerText))
                        && Uri.TryCreate(Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.Referrer].InnerText), UriKind.RelativeOrAbsolute, out uri) ? uri : null;

                    // Each browser is built fresh, so a field whose attribute is absent gets the
                    // BrowserItem constructor's default, not the value from the previous update.
                    if (xmlBrowserNode.Attributes[ConstantAttribute.SearchString] != null)
                    {
                        browser.SearchString = Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.SearchString].InnerText);
                    }

                    if (xmlBrowserNode.Attributes[ConstantAttribute.FullName] != null)
                    {
                        browser.Fullname = Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.FullName].InnerText);
                    }

                    if (xmlBrowserNode.Attributes[ConstantAttribute.Email] != null)
                    {
                        browser.Email = Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.Email].InnerText);
                    }

                    if (xmlBrowserNode.Attributes[ConstantAttribute.Company] != null)
                    {
                        browser.Company = Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.Company].InnerText);
                    }

                    if (xmlBrowserNode.Attributes[ConstantAttribute.Phone] != null)
                    {
                        browser.Phone = Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.Phone].InnerText);
                    }

                    if (xmlBrowserNode.Attributes[ConstantAttribute.OvlContainer] != null)
                    {
                        // Overlay flags are true only for ConstantValue.Yes.
                        browser.OverlayChatContainer = Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.OvlContainer].InnerText) == ConstantValue.Yes;
                    }

                    if (xmlBrowserNode.Attributes[ConstantAttribute.OvlChat] != null)
                    {
                        browser.OverlayChat = Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.OvlChat].InnerText) == ConstantValue.Yes;
                    }

                    // Up to ten custom fields, indexes 0 to 9, are read from attributes named
                    // ConstantAttribute.CustomFields followed by the index. Present ones are
                    // localized through GetLocalizedCustomValue and stored under their index;
                    // absent ones leave gaps.
                    for (int i = 0; i < 10; i++)
                    {
                        if (xmlBrowserNode.Attributes[ConstantAttribute.CustomFields + i] != null)
                        {
                            browser.CustomFields.Add(i, MainForm.GetLocalizedCustomValue(Base64.Decode(xmlBrowserNode.Attributes[ConstantAttribute.CustomFields + i].InnerText),i));
                        }
                    }

                    browser.UrlHistory = new List<HistoryUrl>();
                    // parseStage records how far parsing got (1 = attributes done, 5 = inside page
                    // items), so the error message below shows the failing stage.
                    parseStage = 1;

                    // A browser with no page items is kept only for an overlay chat. Otherwise it
                    // is dropped, and an unregistered visitor is queued for reload before
                    // returning.
                    if (xmlBrowserNode.ChildNodes.Count > 0 || browser.OverlayChat)
                    {
                        parseStage = 5;
                        foreach (XmlNode childNode in xmlBrowserNode.ChildNodes)
                        {
                            // Items not named item, or whose url fails to parse, are skipped. Each
                            // item that is read needs url, entertime and active attributes, and
                            // outside overlay chat also title, hasscreenviewpermission and
                            // localleft, or the stage throws.
                            if (childNode.Name == "item" && Uri.TryCreate(Base64.Decode(childNode.Attributes["url"].InnerText), UriKind.RelativeOrAbsolute, out uri))
                            {
                                Timestamp enterTime = new Timestamp(Convert.ToInt32(Base64.Decode(childNode.Attributes["entertime"].InnerText)), ApplicationBaseClass.CurrentServer.TimeDifference, TimeDifferenceOperation.Subtract);
                                // FirstActive moves back to the earliest entry time seen, ignoring
                                // overlay-chat browsers; for example, FirstActive at 1700 and an
                                // item entered at 1600 sets it to 1600.
                                if (visitor.FirstActive.UnixTimestamp > enterTime.UnixTimestamp && !browser.OverlayChat)
                                {
                                    visitor.FirstActive = enterTime;
                                }

                                if (!browser.OverlayChat)
                                    browser.UrlHistory.Add(new HistoryUrl(uri, enterTime, Base64.Decode(childNode.Attributes["title"].InnerText), Base64.Decode(childNode.Attributes["hasscreenviewpermission"].InnerText).Equals(ConstantValue.True), Base64.Decode(childNode.Attributes["localleft"].InnerText)));

                                // For a page marked active, a chatrequestid on the browser node
                                // triggers the queue warning if ShowQueueWarning is enabled and
                                // queueWarningGiven is still false.
                                if (Base64.Decode(childNode.Attributes["active"].InnerText).Equals(ConstantValue.Yes))
                                {

                                    if (xmlBrowserNode.Attributes["chatrequestid"] != null && GlobalClass.Config.ShowQueueWarning && !queueWarningGiven)
                                    {
                                        GiveQueueWarning();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!DataBox.RegisteredVisitors.ContainsKey(visitor.UserId))
                        {
                            DataBox.PostData.ExternalReloads.Enqueue(visitor.UserId);
                            DataBox.ShoutPollNeeded = true;
                        }
                        return;
                    }

                }
                catch (Exception exc)
                {
                    ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "Error Parsing XML-Visitor-Node. Partner created: " + parseStage);
                    return;
                }

                try
                {
                    // The freshly built browser replaces any stored one with the same id in both
                    // Browsers and History; ResolveSearchString runs only when the id is new.
                    if (!visitor.Browsers.ContainsKey(browser.BrowserID))
                    {
                        visitor.Browsers.Add(browser.BrowserID, browser);
                        visitor.ResolveSearchString();

                    }
                    else
                    {
                        visitor.Browsers[browser.BrowserID] = browser;
                    }
                    // History is the collection ArchiveVisitor leaves intact and that a returning
                    // visitor gets back from ClosedVisitors, so it must receive the browser too.
                    if (!visitor.History.ContainsKey(browser.BrowserID))
                    {
                        visitor.History.Add(browser.BrowserID, browser);
                    }
                    else
                    {
                        visitor.History[browser.BrowserID] = browser;
                    }

                    // An open details window for this visitor is found by user id plus the
                    // VisitorDetails suffix and is rebuilt from the updated visitor.
                    if (DataBox.OpenForms.ContainsKey(visitor.UserId + OnlineSubFormType.VisitorDetails))
                    {
                        ((VisitorCenter)DataBox.OpenForms[visitor.UserId + OnlineSubFormType.VisitorDetails]).BuildValues(visitor);
                    }

                    // Chat-request tracking here covers only ordinary pages: overlay chats and
                    // browsers whose current page is the chat page are skipped. The overlay test
                    // comes first, so GetCurrentPage is not called for overlay browsers.
                    if (!browser.OverlayChat && !browser.GetCurrentPage().IsChatPage)
                    {
                        // A chatrequestid on the visitor node always creates a new ChatRequest,
                        // replacing any earlier one.
                        if (xmlVisitorNode.Attributes["chatrequestid"] != null)
                        {
                            visitor.ChatRequest = new ChatRequest(visitor, Base64.Decode(xmlVisitorNode.Attributes["chatrequestid"].InnerText));
                        }
                        else if (visitor.ChatRequest != null && visitor.ChatRequest.BrowserId == browser.BrowserID)
                        {
                            // When the server no longer reports a request for this browser, a
                            // request that was waiting is marked as ignored.
                            if (visitor.ChatRequest.Status == ChatRequestStatus.Active)
                                visitor.ChatRequest.Status = ChatRequestStatus.Ignored;
                            visitor.ChatRequest = visitor.ChatRequest;
                        }
                    }
                }
                catch (Exception exc)
                {
                    ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "Error Parsing XML-Visitor-Node. Partner created: " + created);
                    return;
                }

                try
                {
                    // ischatrequest takes precedence: with it the request becomes Active, and with
                    // only groupid it becomes Ignored. A request with an empty id is created first
                    // if none exists. For example, both attributes present gives Active.
                    if (xmlVisitorNode.Attributes["ischatrequest"] != null || xmlVisitorNode.Attributes["groupid"] != null)
                    {
                        if (visitor.ChatRequest == null)
                            visitor.ChatRequest = new ChatRequest(visitor, string.Empty);
                        if (xmlVisitorNode.Attributes["ischatrequest"] != null)
                            visitor.ChatRequest.Status = ChatRequestStatus.Active;
                        else if (xmlVisitorNode.Attributes["groupid"] != null)
                            visitor.ChatRequest.Status = ChatRequestStatus.Ignored;
                    }

                    // chatrequestbrowser sets the browser id that the Ignored check above compares
                    // with on later updates.
                    if (visitor.ChatRequest != null && xmlVisitorNode.Attributes["chatrequestbrowser"] != null)
                    {
                        visitor.ChatRequest.BrowserId = Base64.Decode(xmlVisitorNode.Attributes["chatrequestbrowser"].InnerText);
                    }

                    CreateTrafficGraph(visitor);

                    // A first-time visitor is added to the registry; a known id has its entry
                    // replaced by this object.
                    if (!DataBox.RegisteredVisitors.ContainsKey(visitor.UserId))
                    {
                        DataBox.RegisteredVisitors.Add(visitor.UserId, visitor);


                        // The new-visitor sound flag and message-center notice apply only when
                        // CurrentUser.IsExternal returns true for the server's registered groups
                        // and the visitor is not blocked by a filter.
                        if (GlobalClass.CurrentUser.IsExternal(ApplicationBaseClass.CurrentServer.RegisteredGroups) && !visitor.IsBlockedByFilter)
                        {
                            GlobalClass.ActivePlaySoundVisitor = true;
                            if (GlobalClass.Config.MessageCenterNewVisitor)
                            {
                                // The notice shows the visitor's full name if one was sent,
                                // otherwise the ip. It numbers the visitor by the registry count
                                // after the add, so the third registered visitor gives " #3.".
                                string name = !String.IsNullOrEmpty(browser.Fullname) && browser.Fullname != String.Empty ? browser.Fullname : visitor.Ip;
                                MainForm.RequestMessageCenter(name, GlobalResources.Language.GetString("label_externals_center_newvisitor") + " #" + DataBox.RegisteredVisitors.Count + ".", 5, Resources._32PNG_FORMS,MessageCenterType.NewVisitor,String.Empty);
                            }
                        }
                    }
                    else
                    {
                        DataBox.RegisteredVisitors[visitor.UserId] = visitor;
                    }
                }
                catch (Exception exc)
                {
                    ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "Error Parsing XML-Visitor-Node. Partner created: " + created);
                }
            }
            catch (Exception exc)
            {
                ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "Error Parsing XML-Visitor-Node. Partner created: " + partnerCreated);
            }
        }

        /// <summary>
        /// Moves a registered visitor into ClosedVisitors, replacing an earlier entry with the same
        /// id, then ends its live state. Unknown ids do nothing, and any exception is swallowed
        /// without logging.
        /// </summary>
        private static void ArchiveVisitor(string userid)
        {
            try
            {
                if (DataBox.RegisteredVisitors.ContainsKey(userid))
                {
                    if (!ClosedVisitors.ContainsKey(userid))
                    {
                        ClosedVisitors.Add(userid, DataBox.RegisteredVisitors[userid]);
                    }
                    else
                    {
                        ClosedVisitors[userid] = DataBox.RegisteredVisitors[userid];
                    }

                    // The geo locator may not exist, so removal is skipped when it is null.
                    if (GlobalClass.MainWindow.Center.GeoLocator != null)
                    {
                        GlobalClass.MainWindow.Center.GeoLocator.RemoveVisitor(DataBox.RegisteredVisitors[userid].UserId);
                    }

                    // Browsers in History without an exit time get the current time, so their
                    // visit ends when the visitor is archived.
                    foreach (BrowserItem b in DataBox.RegisteredVisitors[userid].History.Values)
                    {
                        if (b.ExitTime == null)
                            b.ExitTime = new Timestamp();
                    }

                    // Only the live Browsers are cleared; History stays, and UpdateVisitorFromXml
                    // restores it if the id returns with a new ip.
                    DataBox.RegisteredVisitors[userid].Browsers.Clear();

                    // An open details window is rebuilt before the registry entry is removed,
                    // while the visitor can still be read through DataBox.RegisteredVisitors.
                    if (DataBox.OpenForms.ContainsKey(userid + OnlineSubFormType.VisitorDetails))
                    {
                        ((VisitorCenter)DataBox.OpenForms[userid + OnlineSubFormType.VisitorDetails]).BuildValues(DataBox.RegisteredVisitors[userid]);
                    }

                    DataBox.RegisteredVisitors.Remove(userid);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Archives every registered visitor whose Expired flag is set, skipping null entries;
        /// errors are logged rather than thrown.
        /// </summary>
        private static void ResolveVisitors()
        {
            try
            {
                // Ids are collected first and archived afterwards because ArchiveVisitor removes
                // entries from RegisteredVisitors, and removing during the enumeration over Values
                // would invalidate it.
                List<String> expiredIds = new List<string>();

                foreach (Visitor visitor in DataBox.RegisteredVisitors.Values)
                {
                    if (visitor != null && visitor.Expired)
                    {
                        expiredIds.Add(visitor.UserId);
                    }
                }
                foreach (string id in expiredIds)
                {
                    ArchiveVisitor(id);
                }
            }
            catch (Exception e)
            {
                ErrorHandles.HandleSystemError(e, true, GlobalClass.Debug, "ResolveVisitors()");
            }
        }

        private static void HandleGeoResult(Visitor visitor)
        {
        }

        #endregion
    }
}
