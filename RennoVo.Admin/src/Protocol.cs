using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The administration's posts to the server: the connector they go through, the server's
    /// configuration with its operators and groups, and its availability.
    /// </summary>
    public static class Protocol
    {
        public static WebClient CreateConnector()
        {
            WebClient client = new WebClient();
            client.Encoding = Encoding.UTF8;
            return client;
        }

        /// <summary>
        /// Sends the server its configuration file (as the wizard writes it, its logos Base64
        /// encoded) with the operators, groups and mail accounts of the profile; a new server
        /// (_install) takes them as its first ones. False, after telling the user, when the server
        /// does not take them.
        /// </summary>
        public static bool SetServerConfig(string _user, string _password, Server _server, bool _install, IWin32Window _owner, string _siteId)
        {
            ServerPostConnection post = new ServerPostConnection(_user, _password, true, ServerAction.SetConfiguration);
            PhpConfig site = _siteId == null ? _server.PHPSiteConfiguration : _server.PHPServerConfiguration[_siteId];
            post.PostValues.Add("p_configuration", Base64.Encode(_server.PHPServerConfiguration.GetPHP(true, site, null)));
            post.PostValues.Add("p_install", _install ? "1" : "0");
            int index = 0;
            foreach (User user in _server.RegisteredUsers.Values)
                post.PostValues.Add("p_operator_" + index++, "id=" + HttpUtility.UrlEncode(user.SystemId) + "&password=" + HttpUtility.UrlEncode(user.Password)
                    + "&fullname=" + HttpUtility.UrlEncode(user.Fullname) + "&email=" + HttpUtility.UrlEncode(user.Email)
                    + "&level=" + (int)user.Level + "&groups=" + HttpUtility.UrlEncode(user.Groups == null ? string.Empty : string.Join(",", user.Groups)));
            index = 0;
            foreach (UserGroup group in _server.RegisteredGroups.Values)
                post.PostValues.Add("p_group_" + index++, "id=" + HttpUtility.UrlEncode(group.Id) + "&name=" + HttpUtility.UrlEncode(group.Name)
                    + "&email=" + HttpUtility.UrlEncode(group.Email));
            // the site's mail accounts, which the server tests by their id (TestEmailAccount)
            index = 0;
            foreach (EmailOutgoingServer mail in site.OutgoingServers)
                post.PostValues.Add("p_email_" + index++, "id=" + HttpUtility.UrlEncode(mail.Id) + "&kind=out&email=" + HttpUtility.UrlEncode(mail.Email) + "&host=" + HttpUtility.UrlEncode(mail.Host)
                    + "&port=" + mail.Port + "&user=" + HttpUtility.UrlEncode(mail.User) + "&password=" + HttpUtility.UrlEncode(mail.Password));
            foreach (EmailIncomingServer mail in site.IncomingServers)
                post.PostValues.Add("p_email_" + index++, "id=" + HttpUtility.UrlEncode(mail.Id) + "&kind=in&email=" + HttpUtility.UrlEncode(mail.Email) + "&host=" + HttpUtility.UrlEncode(mail.Host)
                    + "&port=" + mail.Port + "&user=" + HttpUtility.UrlEncode(mail.User) + "&password=" + HttpUtility.UrlEncode(mail.Password));
            return Post(_server, post, _owner);
        }

        /// <summary>
        /// Turns the server's service off (_deactivate) or on again for its operators.
        /// </summary>
        public static bool SetServerAvailability(bool _deactivate, string _user, string _password, Server _server, IWin32Window _owner, bool _silent)
        {
            ServerPostConnection post = new ServerPostConnection(_user, _password, true, ServerAction.SetAvailability);
            post.PostValues.Add("p_server_available", _deactivate ? "0" : "1");
            return Post(_server, post, _silent ? null : _owner);
        }

        private static bool Post(Server _server, ServerPostConnection _post, IWin32Window _owner)
        {
            try
            {
                ProxyFunctions.SetGlobalProxySettings(_server);
                ServerResponseUser response = new ServerResponseUser(Encoding.UTF8.GetString(CreateConnector().UploadValues(_server.GetServerResponseURI(), _post.GetPostValues())), null);
                response.GetResponseCode();
                if (response.Result == ExtractionResult.Successful && response.ResponseCode == ServerResponseUser.LogonResponseSucceeded)
                    return true;
                if (_owner != null)
                    MessageBox.Show(_owner, GlobalResources.Language.GetString("error_server_response") + " " + response.ResponseCode, GlobalResources.Language.GetString("admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                if (_owner != null)
                    ErrorHandles.HandleWebError(ex, ex.Message, true);
            }
            return false;
        }
    }
}
