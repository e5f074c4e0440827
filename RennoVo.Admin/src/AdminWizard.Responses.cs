/*
 * Handles the replies and callbacks of a server admin wizard. A logon reply is parsed, tested
 * against version and permission rules and, on success, loaded into the selected server's users,
 * groups and configuration before the wizard opens user management or advances. Upload and
 * web-client callbacks pass their work to the form's thread through Invoke, updating two progress
 * bars, a per-file status list and the hasUploadErrors flag that the FAQ prompt later reads. Most
 * rejection and error paths end in GoToPreviousPage, so the wizard steps back one page instead of
 * staying on a half-loaded state.
 */
namespace RennoVo {
	using System;
	using System.IO;
	using System.Text;
	using System.Xml;
	using System.Net;
	using System.Linq;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;	
	
	public partial class AdminWizard : BaseForm {

		/// <summary>
		/// Walks a chain of gates: a refused logon code, then a newversion notice, then the
		/// serverglobalid element. A successful reply with none of these is reported as an invalid
		/// response. If Result is not Successful and there are no errors, nothing is shown and the
		/// page stays as it is.
		/// </summary>
		void HandleLogonResponse(string response) {
			// Read only in the finally block. It is set by the catch or by the branch for a
			// missing serverglobalid, so both cases are reported once and step back.
			bool failed = false;
			ServerResponseUser serverResponse;
			serverResponse = new ServerResponseUser(response, null);			
			int versionStatus;
			string versionMessage;
			VersionComparer adminComparer;
			VersionComparer legacyComparer;
			UserGroup group;
			int onlineOperators;
			PredefinedMessage message;
			Dictionary<Language,PredefinedMessage>.ValueCollection.Enumerator messageEnumerator;
			Dictionary<object,UserGroup>.ValueCollection.Enumerator groupEnumerator;

			try {
				// Both extraction calls come before Result is tested and before ResponseCode and
				// ServerVersion are read.
				serverResponse.GetResponseCode();
				serverResponse.GetServerVersion();
				if (serverResponse.Result == ExtractionResult.Successful) {
					// A refused logon (a wrong user or password) is told by its code alone.
					if (serverResponse.ResponseCode != ServerResponseUser.LogonResponseSucceeded) {
						MessageBox.Show(GetLogonResponseMessage(serverResponse.ResponseCode, null), GlobalResources.Language.GetString("admin_wizard"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						GoToPreviousPage();
					} else if (serverResponse.Xml.GetElementsByTagName("newversion")[0] != null) {
						// The status attribute is Base64-decoded and parsed as an integer, which
						// is then shown through the same message lookup as a logon code. A
						// non-numeric value throws and ends in the catch.
						versionStatus = Convert.ToInt32(Base64.Decode(serverResponse.Xml.GetElementsByTagName("newversion")[0].Attributes["status"].InnerText));
						// The message attribute is decoded only when an iso attribute is present;
						// otherwise the text passed on is empty.
						versionMessage = serverResponse.Xml.GetElementsByTagName("newversion")[0].Attributes["iso"] != null ? Base64.Decode(serverResponse.Xml.GetElementsByTagName("newversion")[0].Attributes["message"].InnerText) : string.Empty;
						MessageBox.Show(GetLogonResponseMessage(versionStatus, versionMessage), GlobalResources.Language.GetString("Server version"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						GoToPreviousPage();
					} else if (serverResponse.Xml.GetElementsByTagName("serverglobalid")[0] != null){
						adminComparer = new VersionComparer(Application.ProductVersion, serverResponse.ServerVersion, VersionCompareRule.Protocol);
						// The check passes when the comparison is Indifferent. A VersionGreater
						// result is also accepted, but only on the route that updates an existing
						// server.
						if(adminComparer.Result != VersionCompareResult.Indifferent && !(adminComparer.Result == VersionCompareResult.VersionGreater && wizardNavigation.Route == WizardRoute.UpdateExistingServer)) {
							MessageBox.Show(GlobalResources.Language.GetString("The serverversion installed ( V.{1} ) does not fit the version of this server admin application (V.{2}).").Replace("{1}",serverResponse.ServerVersion.ToString()).Replace("{2}",Application.ProductVersion), GlobalResources.Language.GetString("Wrong RennoVo version"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							GoToPreviousPage();
							return;
						}
						// The argument order matches the check above. A VersionGreater result
						// against the fixed version rejects the server with the message about
						// versions before 4.0.
						legacyComparer = new VersionComparer(new Version("3.9.9.9"), serverResponse.ServerVersion, VersionCompareRule.Protocol);
						if (legacyComparer.Result == VersionCompareResult.VersionGreater) {
							MessageBox.Show(GlobalResources.Language.GetString("This RennoVo Administration V.5.x can't handle server versions previous to 4.0.0.0. Please install version 3.2.4.8 to manage your server."), GlobalResources.Language.GetString("Wrong RennoVo version"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							GoToPreviousPage();
							return;
						}
					
						// The logon is stored before parsing continues, so later aborts here do
						// not remove it. HandleLogonError is what drops the stored entry by server
						// Id.
						SaveServerLogon(LoginNameBox.Text.Trim(), LoginPasswordBox.Text.Trim(), SelectedServer.Id);
						// The external_ip and timestamp elements are optional. When one is absent,
						// the indexer yields null and the attribute access throws; the empty catch
						// keeps that from failing the logon.
						try {
							if (serverResponse.Xml.GetElementsByTagName("external_ip")[0].Attributes[0] != null && !string.IsNullOrEmpty(Base64.Decode(serverResponse.Xml.GetElementsByTagName("external_ip")[0].Attributes[0].InnerText))){
								SelectedServer.IP = new IpAddress(Base64.Decode(serverResponse.Xml.GetElementsByTagName("external_ip")[0].Attributes[0].InnerText));
							}
							if ( serverResponse.Xml.GetElementsByTagName("timestamp")[0].Attributes[0] != null){
								SelectedServer.LocalTime = new Timestamp(Convert.ToInt32(Base64.Decode(serverResponse.Xml.GetElementsByTagName("timestamp")[0].Attributes[0].InnerText)));
							}
						} catch {}
						SelectedServer.RegisteredUsers = new UserList(serverResponse.Xml.GetElementsByTagName("operators")[0], false);
						// The group list takes its default language from the server's site
						// configuration, which is read before the configuration element below is
						// parsed.
						SelectedServer.RegisteredGroups = new UserGroupList(serverResponse.Xml.GetElementsByTagName("operatorgroups")[0], ApplicationBaseClass.Languages, SelectedServer.PHPSiteConfiguration.DefaultLanguage);
						SelectedServer.Version = serverResponse.ServerVersion;

						currentConfigurations = new PHPServerConfiguration(serverResponse.Xml.GetElementsByTagName("configuration")[0], SelectedServer);
						// The first serverstatus attribute is decoded, then converted to an
						// integer and then to a boolean. For example, "1" gives true and so
						// Deactivated, while "0" gives false.
						SelectedServer.PHPServerConfiguration.Deactivated = Convert.ToBoolean(Convert.ToInt32(Base64.Decode(serverResponse.Xml.GetElementsByTagName("serverstatus")[0].Attributes[0].InnerText)));
						
						SelectedServer.AddTranslations(serverResponse.Xml.GetElementsByTagName("translations")[0]);
						
						// The client timeout is recomputed from the client poll frequency rather
						// than taken from the reply.
						currentConfigurations.GetSiteConfiguration().TimeoutClients = PhpConfig.CalculateTimeout(currentConfigurations.GetSiteConfiguration().PollFrequencyClients);
						// For servers below major version 5, HideInactive is forced off. If any
						// outgoing servers exist, every group's TicketEmailOut takes the Id at
						// index 0; for example, a 4.x server with two outgoing servers gives all
						// groups the first one's Id.
						if(serverResponse.ServerVersion.Major < 5){
							currentConfigurations.GetSiteConfiguration().HideInactive = false;
							if(currentConfigurations.GetSiteConfiguration().OutgoingServers.Count > 0){
								foreach(UserGroup outgoingGroup in SelectedServer.RegisteredGroups.Values)
									outgoingGroup.TicketEmailOut = currentConfigurations.GetSiteConfiguration().OutgoingServers[0].Id;
							}
						}
						BaseForm.ServerLanguageISO = currentConfigurations.GetSiteConfiguration().DefaultLanguage;
						
						// The current user is the registered user whose internal id matches the
						// trimmed login name. The typed password is kept on it.
						GlobalClass.CurrentUser = new User(SelectedServer.RegisteredUsers.GetInternalUserById(LoginNameBox.Text.Trim()));
						GlobalClass.CurrentUser.Password = LoginPasswordBox.Text.Trim();
						if (wizardNavigation.Route == WizardRoute.UpdateExistingServer && GlobalClass.CurrentUser.Level != UserLevel.Administrator){
							MessageBox.Show(GlobalResources.Language.GetString("Update aborted! Please log in as a user with administrative permissions."), GlobalResources.Language.GetString("Administrative permissions required"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							GoToPreviousPage();
							return;
						}
						UserNameBox.Tag = GlobalClass.CurrentUser.SystemId;

						// This block runs only on the update route. The cookie checkbox follows
						// the lifetime, so a lifetime of 0 leaves it unchecked.
						if(wizardNavigation.Route == WizardRoute.UpdateExistingServer) {
							cookieLifetimeBox.Value = SelectedServer.PHPSiteConfiguration.CookieLifetime;
							cookieEnabledCheckBox.Checked = cookieLifetimeBox.Value > 0;
							respectDntCheckBox.Checked = SelectedServer.PHPSiteConfiguration.RespectDNT;
							maskIpCheckBox.Checked = SelectedServer.PHPSiteConfiguration.MaskIP;
							if (!SelectedServer.PHPSiteConfiguration.Root){
								MessageBox.Show(GlobalResources.Language.GetString("Update aborted! Please use server admin files from the server root folder."), GlobalResources.Language.GetString("Wrong working directory"), MessageBoxButtons.OK, MessageBoxIcon.Information);
								GoToPreviousPage();
								return;
							}
							onlineOperators = (int)SelectedServer.RegisteredUsers.GetInternalOnlineUserAmount();
							// When operators are online, three steps run in order: a Yes/No
							// prompt, a call to SetServerAvailability, and the UserWatch dialog.
							// Declining the prompt, a false availability result or cancelling the
							// dialog each steps back.
							if(onlineOperators > 0 || SelectedServer.PHPServerConfiguration.Count > 1) {
								if (onlineOperators > 0) {
									if (MessageBox.Show(GlobalResources.Language.GetString("There are operators online in the current context. This might not require but a scan may be necessary to detect some files on your web site. Do you want to continue now?"), GlobalResources.Language.GetString("Operators online"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes){
										GoToPreviousPage();
										return;
									}
									if (!Protocol.SetServerAvailability(true, LoginNameBox.Text.Trim(), LoginPasswordBox.Text.Trim(), SelectedServer, this, false)){
										GoToPreviousPage();
										return;
									}
									if((new UserWatch(onlineOperators, LoginNameBox.Text.Trim(), LoginPasswordBox.Text.Trim(), SelectedServer)).ShowDialog(this) == DialogResult.Cancel){
										GoToPreviousPage();
										return;
									}
								}
							}
							
							// This call runs again whenever the server is not deactivated, and its
							// result is ignored.
							if (!SelectedServer.PHPServerConfiguration.Deactivated){
								Protocol.SetServerAvailability(true, LoginNameBox.Text.Trim(), LoginPasswordBox.Text.Trim(), SelectedServer, this, false);
							}
							// Every predefined message of each user, and then of each group, is
							// upgraded to the reported server version. The enumerators are
							// disposed in finally blocks, just as foreach would do.
							foreach(User user in SelectedServer.RegisteredUsers.Values) {
								messageEnumerator = user.PredefinedMessages.Values.GetEnumerator();
								try {
									while(messageEnumerator.MoveNext()) {
										message = messageEnumerator.Current;
										message.Upgrade(serverResponse.ServerVersion);
									}
								} finally {
									messageEnumerator.Dispose();
								}
							}
							groupEnumerator = SelectedServer.RegisteredGroups.Values.GetEnumerator();
							try {
								while (groupEnumerator.MoveNext())
								{
									group = groupEnumerator.Current;
									messageEnumerator = group.PredefinedMessages.Values.GetEnumerator();
									try {
										while(messageEnumerator.MoveNext()) {
											message = messageEnumerator.Current;
											message.Upgrade(serverResponse.ServerVersion);
										}
									} finally {
										messageEnumerator.Dispose();
									}
								}
							} finally {
								groupEnumerator.Dispose();
							}
						} if (wizardNavigation.Route == WizardRoute.UserManagement){
							OpenUserManagement();
						} else {
							AdvancePage();
							return;
						}
					} else {
						failed = true;
						return;
					}
				} else if (serverResponse.Errors.Count > 0){
					// Only the first extraction error is passed to the handler, together with the
					// raw reply.
					ErrorHandles.HandleDefinedError(DefinedErrorType.InvalidResponse, serverResponse.Errors[0], GlobalResources.Language, serverResponse.Response);
					GoToPreviousPage();
					return;
				}
			} catch {
				failed = true;
			} finally {
				if(failed) {
					ErrorHandles.HandleDefinedError(DefinedErrorType.InvalidResponse, null, GlobalResources.Language, serverResponse.Response);
					GoToPreviousPage();
				}
			}
		}

		/// <summary>
		/// Drops the stored logon for this server, reports the web error and steps back. An
		/// exception raised while doing so goes to the system error handler instead.
		/// </summary>
		void HandleLogonError(object sender, Exception error) {
			try {
				if(GlobalClass.Config.ServerLogons.ContainsKey(SelectedServer.Id)) {
					GlobalClass.Config.ServerLogons.Remove(SelectedServer.Id);
				}		
				ErrorHandles.HandleWebError(error, error.Message, true);
				GoToPreviousPage();
			} catch (Exception exception) {
				ErrorHandles.HandleSystemError(exception, true, GlobalClass.Debug, "AdminWizard1");
			}
		}
		
		/// <summary>
		/// Rebuilds the configuration, then fills the server combo box. The edit, remove and
		/// connect buttons are handed to FillComboBox alongside it.
		/// </summary>
		void LoadServerList() {
			GlobalClass.BuildConfig(false, true, false);
			ApplicationBaseClass.Servers.FillComboBox(null, ServerComboBox, new Button[] { editServerButton, removeServerButton, connectServerButton });
		}

		/// <summary>
		/// Unchecks the help box and opens the server address. For the setup page, an address
		/// containing "lz.php?a=" gets "/setup.php" appended; any other address gets
		/// "_admin/setup.php" appended directly, with no separator.
		/// </summary>
		void OpenHelpPage(bool openSetup) {
			helpCheckBox.Checked = false;
			string url = SelectedServer.HTTPUri.AbsoluteUri;
			if(openSetup){
				if(url.Contains("lz.php?a="))
					url += "/setup.php";
				else
					url += "_admin/setup.php";
			}
			SystemFunctions.OpenWebsite(url);
		}
		
		void ShowFaqPrompt(string text) {
			// The pause blocks the calling thread for 250 ms. The manual-upload prompt appears
			// only after a failed upload, and the page advances either way.
			System.Threading.Thread.Sleep(250);
			if(hasUploadErrors && MessageBox.Show(null, GlobalResources.Language.GetString("Some files could not be uploaded during installation. Do you want to try manual upload now?"), GlobalResources.Language.GetString("Manual Upload"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes){
				SystemFunctions.OpenWebsite(Configuration.Faq + "#manual_upload");
			}
			AdvancePage();
		}
		
		/// <summary>
		/// Appends the FTP code to the file's status column. Code 200 turns the row green, and 550
		/// or 500 turn it gray without counting as an error. Any other code turns it red and sets
		/// hasUploadErrors. Exceptions, such as an unknown file key, are ignored.
		/// </summary>
		void ShowFileResponse(Rebex.Net.FtpResponse ftpResponse, string fileKey) {
			try {
				ListViewItem.ListViewSubItem statusItem = uploadListView.Items[fileKey].SubItems[1];
				statusItem.Text = statusItem.Text + " " + ftpResponse.Code + ".";
				if (ftpResponse.Code == 200){
					uploadListView.Items[fileKey].ForeColor = Color.Green;
				} else if (ftpResponse.Code == 550 || ftpResponse.Code == 500){
					uploadListView.Items[fileKey].ForeColor = Color.Gray;
				}else{
					hasUploadErrors = true;
					uploadListView.Items[fileKey].ForeColor = Color.Red;
				}
				uploadListView.Items[fileKey].SubItems[1].Font = new Font(uploadListView.Items[fileKey].SubItems[1].Font, FontStyle.Bold);
				Application.DoEvents();
			}catch{}
		}
		
		void OnFileUploadStarted(FileInfo file) {
			// The shown file number is the file bar's value plus one. For example, a value of 2
			// with a maximum of 10 reads "Uploading file 3 of 10". The download bar is then reset
			// to 0.
			Invoke(new InvokeDelegateStr(SetProgressText), "Uploading file " + (fileProgressBar.Value+1) + " of " + fileProgressBar.Maximum + ":\n" + file.Name);
			Invoke(new InvokeDelegateInt(SetDownloadProgress), 0);
		}
		
		void OnFileUploadProgress(FileInfo file, int percent, long bytes) {
			Invoke(new InvokeDelegateInt(SetDownloadProgress), percent);
		}
		
		void OnFileUploadFailed(FileInfo file, Exception error) {
			ErrorHandles.HandleWebError(error, error.Message, true);
			// A failed file still moves the file bar on, so the count stays in step with the files
			// handled.
			Invoke(new InvokeDelegateInt(SetFileProgress), fileProgressBar.Value + 1);
		}
		
		void OnFileUploadCompleted(FileInfo file) {
			Invoke(new InvokeDelegateInt(SetFileProgress), fileProgressBar.Value + 1);
			Invoke(new InvokeDelegateInt(SetDownloadProgress), 100);
		}
		
		void SetControlText(string text) {
			Invoke(new InvokeStringControl(SetStatusText), text);
		}
		
		void UpdateStatusLabel(string text) {
			Invoke(new InvokeStringControl(SetProgressText), text);
		}
		
		void IncrementProgress(int value) {
			// Passes the value straight to SetFileProgress, which sets the bar rather than adding
			// to it.
			Invoke(new InvokeIntegerControl(SetFileProgress), value);
		}
		
		void SetProgressValue(int value) {
			Invoke(new InvokeIntegerControl(SetDownloadProgress), value);
		}
		
		void SetProgressMaximum(int value) {
			Invoke(new InvokeIntegerControl(SetFileProgressMaximum), value);
		}
		
		void SetProgressStep(int value) {
			// Forwards the value to SetDownloadProgressMaximum.
			Invoke(new InvokeIntegerControl(SetDownloadProgressMaximum), value);
		}

		void RefreshUiState(string text) {
			// The text is ignored; the call only closes the wizard on the form's thread.
			Invoke(new MethodInvoker(CloseWizard));
		}
		
		void HandleUploadException(Exception error) {
			// Does nothing after an abort. Otherwise it deletes the local directory and steps back
			// unless a cancel was requested.
			if(FtpUploader.Aborted)
				return;
			DeleteLocalDirectory();
			if(!cancelRequested)
				Invoke(new InvokeDelegate(GoToPreviousPage));
		}
		
		void ShowUploadCompleted() {
			if(!cancelRequested)
				Invoke(new MethodInvoker(AbortUpload));
		}
		
		void HandleServerUploadResponse(object sender, UploadValuesCompletedEventArgs e) {
			ServerResponseUser serverResponse;
			// Replies arriving after the form is hidden or disposed are dropped, because Invoke on
			// a disposed form would throw.
			if (!Visible || Disposing || IsDisposed){
				return;
			}
			if(e.Error != null){
				ErrorHandles.HandleWebError(e.Error, e.Error.Message, true);
				Invoke(new MethodInvoker(GoToPreviousPage));
			}else{
				// The reply bytes are decoded as UTF-8, and the request's UserState is passed
				// along with them.
				serverResponse = new ServerResponseUser(Encoding.UTF8.GetString(e.Result), e.UserState);
				Invoke(new InvokeDelegateResponse(ProcessServerResponse), serverResponse);
			}		
		}	

		/// <summary>
		/// A cancelled request steps back directly. An error goes to HandleLogonError and a result
		/// goes to HandleLogonResponse; both are skipped once a cancel was requested.
		/// </summary>
		void HandleUploadCompleted(object sender, UploadValuesCompletedEventArgs e) {
			if (e.Cancelled){
				GoToPreviousPage();
			}else if(e.Error != null) {
				if(!cancelRequested)
					Invoke(new InvokeDelegateEx(HandleLogonError), this, e.Error);
			}else{
				if(!e.Cancelled){					
					// The raw reply is written to admin_response.log in the current directory,
					// with GlobalClass.Debug passed to the logger.
					SystemFunctions.Logit(Encoding.UTF8.GetString(e.Result), new FileInfo(System.IO.Path.Combine(Environment.CurrentDirectory, "admin_response.log")), GlobalClass.Debug);
				}
				if(!cancelRequested)
					Invoke(new InvokeDelegateStr(HandleLogonResponse), Encoding.UTF8.GetString(e.Result));
			}
		}		
		
		void OnCancelClicked(object sender, EventArgs e) {
			GoToPreviousPage();
		}

		void OnNextClicked(object sender, EventArgs e) {
			AdvancePage();
		}
		
		void OnBackClicked(object sender, EventArgs e) {
			// Forwards to the parameterless overload.
			OnBackClicked();
		}

		void OnBrowseFolderClicked(object sender, EventArgs e) {
			FolderBrowserDialog folderDialog = new FolderBrowserDialog();
			// The chosen path is copied only when the dialog returns OK.
			if(folderDialog.ShowDialog(this) == DialogResult.OK)
				LocalDirectoryBox.Text = folderDialog.SelectedPath;
		}
	}
}
