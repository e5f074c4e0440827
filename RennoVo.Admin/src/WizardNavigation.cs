using System;
using System.Collections.Generic;

namespace RennoVo
{
    /// <summary>
    /// The pages of the administration wizard.
    /// </summary>
    public enum WizardPage
    {
        SelectServerProfile, AdministratorLogin, ConnectingToServer, CreateAdministrationAccount, CreateServiceGroup,
        Components, Cookies, SelectOutputLocation, FTPSettings, Transmitting, FilePermissions, SaveServerProfile,
        Repository, Finished, ServerTest, EditServerConfiguration, WebSiteSelection, DownloadBanner, LinkGenerator
    }

    /// <summary>
    /// The wizard's way through its pages: the pages of its route in order, the current page and
    /// the page it came from. ReferrerPosition tells where the page it came from lies from the
    /// current one: Backward after a step forward, Forward after a step back, Self when it stayed.
    /// </summary>
    public class WizardNavigation
    {
        private readonly List<WizardPage> m_Pages;
        private int m_Index;
        private WizardPage m_ReferrerPage;
        private ReferrerPosition m_ReferrerPosition = ReferrerPosition.Self;

        public WizardNavigation(WizardRoute _route)
        {
            Route = _route;
            switch (_route)
            {
                case WizardRoute.CreateNewServer:
                    m_Pages = new List<WizardPage> { WizardPage.CreateAdministrationAccount, WizardPage.CreateServiceGroup, WizardPage.Cookies, WizardPage.SelectOutputLocation, WizardPage.FTPSettings, WizardPage.Transmitting, WizardPage.FilePermissions, WizardPage.SaveServerProfile, WizardPage.Repository, WizardPage.Finished };
                    break;
                case WizardRoute.UpdateExistingServer:
                    m_Pages = new List<WizardPage> { WizardPage.SelectServerProfile, WizardPage.AdministratorLogin, WizardPage.ConnectingToServer, WizardPage.CreateServiceGroup, WizardPage.Components, WizardPage.Cookies, WizardPage.SelectOutputLocation, WizardPage.FTPSettings, WizardPage.Transmitting, WizardPage.FilePermissions, WizardPage.SaveServerProfile, WizardPage.Repository, WizardPage.Finished };
                    break;
                case WizardRoute.ServerTest:
                    m_Pages = new List<WizardPage> { WizardPage.SelectServerProfile, WizardPage.ServerTest, WizardPage.Finished };
                    break;
                case WizardRoute.EditServerProfile:
                    m_Pages = new List<WizardPage> { WizardPage.SelectServerProfile, WizardPage.FTPSettings, WizardPage.SaveServerProfile, WizardPage.Finished };
                    break;
                case WizardRoute.EditServerConfiguration:
                    m_Pages = new List<WizardPage> { WizardPage.SelectServerProfile, WizardPage.AdministratorLogin, WizardPage.ConnectingToServer, WizardPage.WebSiteSelection };
                    break;
                case WizardRoute.LinkGenerator:
                    m_Pages = new List<WizardPage> { WizardPage.SelectServerProfile, WizardPage.AdministratorLogin, WizardPage.ConnectingToServer, WizardPage.DownloadBanner, WizardPage.LinkGenerator };
                    break;
                default:
                    m_Pages = new List<WizardPage> { WizardPage.SelectServerProfile, WizardPage.AdministratorLogin, WizardPage.ConnectingToServer };
                    break;
            }
            m_ReferrerPage = m_Pages[0];
        }

        public WizardRoute Route { get; private set; }

        public WizardPage CurrentPage
        {
            get { return m_Pages[m_Index]; }
        }

        public WizardPage ReferrerPage
        {
            get { return m_ReferrerPage; }
        }

        public ReferrerPosition ReferrerPosition
        {
            get { return m_ReferrerPosition; }
        }

        public bool CanGoBack
        {
            get { return m_Index > 0; }
        }

        public void GoNext()
        {
            Move(Math.Min(m_Index + 1, m_Pages.Count - 1));
        }

        public void GoPrevious()
        {
            Move(Math.Max(m_Index - 1, 0));
        }

        /// <summary>
        /// Goes to a page of the route; a page the route does not hold leaves the wizard where it is.
        /// </summary>
        public void GoPosition(WizardPage _page)
        {
            int index = m_Pages.IndexOf(_page);
            if (index >= 0)
                Move(index);
        }

        private void Move(int _index)
        {
            m_ReferrerPage = CurrentPage;
            m_ReferrerPosition = _index > m_Index ? ReferrerPosition.Backward : (_index < m_Index ? ReferrerPosition.Forward : ReferrerPosition.Self);
            m_Index = _index;
        }
    }
}
