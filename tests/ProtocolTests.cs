using System;
using System.Collections.Specialized;
using System.Threading;
using System.Xml;
using Xunit;
using ZALVATRA.Web;

namespace RennoVo.Tests
{
    /// <summary>
    /// The client's side of the protocol (ServerPostConnection, WebConnection, ServerResponseUser)
    /// against the server stand-in that stubs/server/start.sh started with the operators of
    /// ProtocolTests.operators (RENNOVO_SEED); its address comes from RENNOVO_SERVER_URL.
    /// </summary>
    public class ProtocolTests
    {
        private static Uri ServerUri
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("RENNOVO_SERVER_URL");
                Server server = new Server();
                server.HTTPUri = new Uri(string.IsNullOrEmpty(url) ? "http://127.0.0.1:8089/" : url);
                return server.GetServerResponseURI();
            }
        }

        /// <summary>
        /// Posts the connection as the programs do and waits for OnEnd.
        /// </summary>
        private static WebConnectionArgs Send(Uri _uri, NameValueCollection _values, object _state)
        {
            WebConnection web = new WebConnection(_uri, _values, "RennoVo tests");
            web.Timeout = 10000;
            WebConnectionArgs result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            web.OnEnd += delegate (object sender, WebConnectionArgs e) { result = e; done.Set(); };
            web.StartAsync(_state);
            Assert.True(done.WaitOne(20000), "no OnEnd");
            return result;
        }

        private static ServerResponseUser Post(ServerPostConnection _connection)
        {
            WebConnectionArgs args = Send(ServerUri, _connection.GetPostValues(), _connection);
            Assert.Null(args.Error);
            Assert.Same(_connection, args.UserState);
            ServerResponseUser response = new ServerResponseUser(args.ResultString, _connection);
            Assert.Equal(ExtractionResult.Successful, response.GetResponseCode());
            return response;
        }

        private static int Logon(string _user, string _password)
        {
            return Post(new ServerPostConnection(_user, _password, "5.2.0.0", ServerAction.Logon)).ResponseCode;
        }

        private static ServerResponseUser Poll(string _user, string _password, ServerHashcodes _hashcodes, string _status)
        {
            ServerPostConnection connection = new ServerPostConnection(_user, _password, ServerAction.Listen);
            connection.AppendHashcodes(_hashcodes);
            if (_status != null)
                connection.PostValues.Add(ServerPostConnection.PostIndexUserStatus, _status);
            return Post(connection);
        }

        private static void Logoff(string _user, string _password)
        {
            ServerPostConnection connection = new ServerPostConnection(_user, _password, ServerAction.Listen);
            connection.AfterPollAction = AfterPollAction.LogOff;
            connection.PostValues.Add(ServerPostConnection.PostIndexUserStatus, ((int)UserStatus.Offline).ToString());
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Post(connection).ResponseCode);
        }

        private static string Attribute(XmlNode _node, string _name)
        {
            return _node.Attributes[_name] == null ? null : Base64.Decode(_node.Attributes[_name].InnerText);
        }

        private static XmlNode Area(ServerResponseUser _response, string _name)
        {
            return _response.Xml.DocumentElement.SelectSingleNode(_name);
        }

        [Fact]
        public void RightPasswordLogsOnAndNamesTheServer()
        {
            ServerResponseUser response = Post(new ServerPostConnection("proto_logon", "right-pass", "5.2.0.0", ServerAction.Logon));
            try
            {
                Assert.Equal(ServerResponseUser.LogonResponseSucceeded, response.ResponseCode);
                Assert.NotEmpty(Attribute(response.Xml.GetElementsByTagName("serverglobalid")[0], "value"));
                Assert.Equal(ExtractionResult.Successful, response.GetServerVersion());
                Assert.Equal(new Version(5, 2, 0, 0), response.ServerVersion);
            }
            finally
            {
                Logoff("proto_logon", "right-pass");
            }
        }

        [Fact]
        public void ClientReadsTheLogonAnswerThroughServerResponse()
        {
            ServerPostConnection connection = new ServerPostConnection("proto_logon", "right-pass", "5.2.0.0", ServerAction.Logon);
            WebConnectionArgs args = Send(ServerUri, connection.GetPostValues(), connection);
            try
            {
                connection.ServerResponse = new ServerResponse(args.ResultString, connection);
                Assert.Equal(ExtractionResult.Successful, connection.ServerResponse.GetResponseValue());
                Assert.Equal(ServerResponse.LogonResponseSucceeded, connection.ServerResponse.ResponseValue);
                Assert.Equal(ExtractionResult.Successful, connection.ServerResponse.ExtractXml(string.Empty, "response", false));
                Assert.Equal("5", connection.ServerResponse.Xml.SelectSingleNode("/response/configuration/site/@pollfrequencyclients").Value);
            }
            finally
            {
                Logoff("proto_logon", "right-pass");
            }
        }

        /// <summary>
        /// The server's version read from its client_version block; a block that doesn't parse, a
        /// reply without a version and a response that stands for an exception give no version.
        /// </summary>
        [Fact]
        public void ServerVersionIsReadAndUnreadableRepliesFail()
        {
            ServerResponse response = new ServerResponse("<!--1--><client_version>5.2.1</client_version>", null);
            Assert.Equal(ExtractionResult.Successful, response.GetServerVersion());
            Assert.Equal(new Version(5, 2, 1), response.ServerVersion);
            Assert.Equal(ExtractionResult.Defective, new ServerResponse("<client_version><a></client_version>", null).ExtractXml(string.Empty, "client_version", true));
            Assert.Equal(ExtractionResult.Defective, new ServerResponse("<!--1-->", null).GetServerVersion());
            Assert.Equal(ExtractionResult.Defective, new ServerResponse(new System.Net.WebException("refused"), null).GetServerVersion());
        }

        [Fact]
        public void WrongPasswordIsAnInvalidAccount()
        {
            Assert.Equal(ServerResponseUser.LogonResponseInvalidAccount, Logon("proto_logon", "wrong-pass"));
            Assert.Equal(ServerResponseUser.LogonResponseInvalidAccount, Logon("nobody", "right-pass"));
        }

        [Fact]
        public void SecondLogonWhileOnlineIsAlreadyOnline()
        {
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Logon("proto_twice", "twice-pass"));
            try
            {
                Assert.Equal(ServerResponseUser.LogonResponseAlreadyOnline, Logon("proto_twice", "twice-pass"));
            }
            finally
            {
                Logoff("proto_twice", "twice-pass");
            }
        }

        [Fact]
        public void DeactivatedOperatorIsRefused()
        {
            Assert.Equal(ServerResponseUser.LogonResponseDeactivated, Logon("proto_off", "off-pass"));
        }

        [Fact]
        public void PasswordChangeIsDemandedBeforeLogon()
        {
            Assert.Equal(ServerResponseUser.LogonResponsePasswordChangeNeeded, Logon("proto_change", "old-pass"));
        }

        [Fact]
        public void AdministrativeLogonNeedsAnAdministrator()
        {
            Assert.Equal(ServerResponseUser.LogonResponseOnlyAdmin, Post(new ServerPostConnection("proto_logon", "right-pass", true, ServerAction.Logon)).ResponseCode);
        }

        [Fact]
        public void LogoffEndsTheSession()
        {
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Logon("proto_poll", "poll-pass"));
            Logoff("proto_poll", "poll-pass");
            Assert.Equal(ServerResponseUser.LogonResponseSignOffRequest, Poll("proto_poll", "poll-pass", new ServerHashcodes(), null).ResponseCode);
        }

        [Fact]
        public void PollAnswersOnlyWhatChangedSinceTheHashcodes()
        {
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Logon("proto_poll", "poll-pass"));
            try
            {
                // Tests running beside this one change the shared stand-in: the hashcodes of a poll
                // are taken until a poll with them brings nothing new.
                ServerHashcodes hashcodes = null;
                Assert.True(LogonTests.Eventually(() =>
                {
                    hashcodes = new ServerHashcodes();
                    ServerResponseUser first = Poll("proto_poll", "poll-pass", hashcodes, "0");
                    Assert.NotNull(Area(first, "operators"));
                    Assert.NotNull(Area(first, "visitors"));
                    hashcodes.All = Attribute(first.Xml.DocumentElement, "h");
                    hashcodes.Config = Attribute(Area(first, "configuration"), "h");
                    hashcodes.InternUsers = Attribute(Area(first, "operators"), "h");
                    hashcodes.InternGroups = Attribute(Area(first, "operatorgroups"), "h");
                    hashcodes.ExternUsers = Attribute(Area(first, "visitors"), "h");
                    return !Poll("proto_poll", "poll-pass", hashcodes, "0").Xml.DocumentElement.HasChildNodes;
                }, 20), "a poll with the hashcodes of the one before brought news");

                // A page view of a new visitor changes the visitors and nothing else.
                string visitor = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
                WebConnectionArgs track = Send(new Uri(ServerUri, "track.php?vid=" + visitor + "&bid=b1&url=" + Uri.EscapeDataString("http://shop.example/cart") + "&title=Cart"), null, null);
                Assert.Null(track.Error);
                hashcodes.All = string.Empty;
                ServerResponseUser changed = Poll("proto_poll", "poll-pass", hashcodes, "0");
                Assert.Null(Area(changed, "operators"));
                Assert.Null(Area(changed, "configuration"));
                XmlNode visitorNode = Area(changed, "visitors/visitor[@id='" + Base64.Encode(visitor) + "']");
                Assert.NotNull(visitorNode);
                Assert.Equal("http://shop.example/cart", Attribute(visitorNode.SelectSingleNode("browser/item"), "url"));
            }
            finally
            {
                Logoff("proto_poll", "poll-pass");
            }
        }

        [Fact]
        public void StatusChangeReachesTheServer()
        {
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Logon("proto_status", "status-pass"));
            try
            {
                ServerPostConnection connection = new ServerPostConnection("proto_status", "status-pass", ServerAction.SetAvailability);
                connection.PostValues.Add(ServerPostConnection.PostIndexUserStatus, ((int)UserStatus.Busy).ToString());
                Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Post(connection).ResponseCode);

                XmlNode self = Area(Poll("proto_status", "status-pass", new ServerHashcodes(), null), "operators/operator[@id='" + Base64.Encode("proto_status") + "']");
                Assert.Equal(((int)UserStatus.Busy).ToString(), Attribute(self, "status"));
            }
            finally
            {
                Logoff("proto_status", "status-pass");
            }
        }

        [Fact]
        public void IdleOperatorShowsAway()
        {
            Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Logon("proto_idle", "idle-pass"));
            try
            {
                ServerPostConnection connection = new ServerPostConnection("proto_idle", "idle-pass", ServerAction.SetIdle);
                connection.Idle = true;
                Assert.Equal(ServerResponseUser.LogonResponseSucceeded, Post(connection).ResponseCode);

                XmlNode self = Area(Poll("proto_idle", "idle-pass", new ServerHashcodes(), null), "operators/operator[@id='" + Base64.Encode("proto_idle") + "']");
                Assert.Equal(((int)UserStatus.Away).ToString(), Attribute(self, "status"));
            }
            finally
            {
                Logoff("proto_idle", "idle-pass");
            }
        }

        [Fact]
        public void UnreachableServerEndsWithTheError()
        {
            WebConnectionArgs args = Send(new Uri("http://127.0.0.1:9/"), new ServerPostConnection("proto_poll", "poll-pass", ServerAction.Listen).GetPostValues(), "state");
            Assert.NotNull(args.Error);
            Assert.Equal("state", args.UserState);
            Assert.Null(args.ResultString);
        }
    }
}
