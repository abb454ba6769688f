using System;
using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    public partial class frmMain
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Application settings and installed modules

        /// <summary>
        /// Load AppSettings
        /// </summary>
        private void LoadAppSettings()
        {
            buyNowPhone = Id.TRIZ.Shell.Properties.Settings.Default.buyNowPhone;
            productId = Id.TRIZ.Shell.Properties.Settings.Default.productId;

            filesFilter1 = Id.TRIZ.Shell.Properties.Settings.Default.filesFilter1;

            filesFilter2 = this.filesFilter1;

            statusbarpanel = Id.TRIZ.Shell.Properties.Settings.Default.statusBar;
            this.statusBarPanel.Visible = statusbarpanel;

            ShowRulers(Id.TRIZ.Shell.Properties.Settings.Default.Rulers);


            helpUrl = Id.TRIZ.Shell.Properties.Settings.Default.helpUrl;
            homePage = Id.TRIZ.Shell.Properties.Settings.Default.homeUrl;

            navShowToolbar = Id.TRIZ.Shell.Properties.Settings.Default.navShowToolBar;
            navShowLines = Id.TRIZ.Shell.Properties.Settings.Default.navShowLines;
            navCollapse = Id.TRIZ.Shell.Properties.Settings.Default.navCollapse;
            navSelMode = Id.TRIZ.Shell.Properties.Settings.Default.navSelMode;
            fullScreen = Id.TRIZ.Shell.Properties.Settings.Default.fullScreen;
            downloadAuto = Id.TRIZ.Shell.Properties.Settings.Default.downloadAuto;
            downloadXml = Id.TRIZ.Shell.Properties.Settings.Default.downloadXml;
            downloadFile = Id.TRIZ.Shell.Properties.Settings.Default.downloadFile;

            splitDistance = Id.TRIZ.Shell.Properties.Settings.Default.spiltDistance;

            thumbPanel = Id.TRIZ.Shell.Properties.Settings.Default.thumbPanel;

            pageView = Id.TRIZ.Shell.Properties.Settings.Default.pageVew;
            zoomFactor = Id.TRIZ.Shell.Properties.Settings.Default.zoomFactor;


            locationIdeas = Id.TRIZ.Shell.Properties.Settings.Default.locationIdeas;
            ideaListSize = Id.TRIZ.Shell.Properties.Settings.Default.ideaListSize;


            locationSearch = Id.TRIZ.Shell.Properties.Settings.Default.searchLocation;



            locationImgViewer = Id.TRIZ.Shell.Properties.Settings.Default.locationImgViewer;
            ImgViewerSize = Id.TRIZ.Shell.Properties.Settings.Default.sizeImgViewer;

            locationMatrix = Id.TRIZ.Shell.Properties.Settings.Default.locationMatrix;

            locationBrowser = Id.TRIZ.Shell.Properties.Settings.Default.locationBrowser;
            if (locationBrowser.X < 0)
            {
                locationBrowser.X = 0;
            }

            if (locationBrowser.Y < 0)
            {
                locationBrowser.Y = 0;
            }

            sizeBrowser = Id.TRIZ.Shell.Properties.Settings.Default.sizeBrowser;

            ideaAutoCopy = Id.TRIZ.Shell.Properties.Settings.Default.ideaAutoCopy;
            if (Id.TRIZ.Shell.Properties.Settings.Default.ideaTitle.Length > 0)
            {
                ideaTitle = Id.TRIZ.Shell.Properties.Settings.Default.ideaTitle;
            }

            ideaSaveOpen = Id.TRIZ.Shell.Properties.Settings.Default.ideaShowSave;


            diagramName = Id.TRIZ.Shell.Properties.Settings.Default.diagramName;


            ideaCreated = Id.TRIZ.Shell.Properties.Settings.Default.ideaCreated;
            ideaRate = Id.TRIZ.Shell.Properties.Settings.Default.ideaRate;
            ideaCheck = Id.TRIZ.Shell.Properties.Settings.Default.ideaCheck;
            ideaTitleInsert = Id.TRIZ.Shell.Properties.Settings.Default.ideaTitleInsert;

            diagramCopyName = Id.TRIZ.Shell.Properties.Settings.Default.diagramCopyName;

            showContextBar = Id.TRIZ.Shell.Properties.Settings.Default.showContextBar;

            ribbonView = true;
            ribbonMinimize = Id.TRIZ.Shell.Properties.Settings.Default.ribbonMinimize;

            ribbonXmlQuickMenu = Id.TRIZ.Shell.Properties.Settings.Default.ribbonQuickMenu;

            this.ribBtnMatrix.Visible = Id.TRIZ.Shell.Properties.Settings.Default.showMatrixButton;
            this.ribBtnObjRef.Visible = Id.TRIZ.Shell.Properties.Settings.Default.showRefineButton;
            this.ribPanObjRef.Visible = Id.TRIZ.Shell.Properties.Settings.Default.showRefineButton;

            LoadQuickBar(Id.TRIZ.Shell.Properties.Settings.Default.ribbonQuickMenu);

            mailUser = Id.TRIZ.Shell.Properties.Settings.Default.mailUser;
            mailCompany = Id.TRIZ.Shell.Properties.Settings.Default.mailCompany;
            mailPhone = Id.TRIZ.Shell.Properties.Settings.Default.mailPhone;
            eMail = Id.TRIZ.Shell.Properties.Settings.Default.eMail;

            licFile = Decrypt(Id.TRIZ.Shell.Properties.Settings.Default.licFile);
            licReg = Decrypt(Id.TRIZ.Shell.Properties.Settings.Default.licReg);
            licSeed = Convert.ToInt32(Decrypt(Id.TRIZ.Shell.Properties.Settings.Default.licSeed));

            zoomLiteBrowser =Id.TRIZ.Shell.Properties.Settings.Default.zoomLiteBrowser;

            searchLocation =Id.TRIZ.Shell.Properties.Settings.Default.searchLocation;
            searchSize = Id.TRIZ.Shell.Properties.Settings.Default.searchSize;
            
            showComrise = Id.TRIZ.Shell.Properties.Settings.Default.pfShowComprise;

            languages = Id.TRIZ.Shell.Properties.Settings.Default.lngList;

            LoadLicenseConfig();

            helpContextXml = Id.TRIZ.Shell.Properties.Settings.Default.helpTopics;
            helpContextPath = Id.TRIZ.Shell.Properties.Settings.Default.helpTopicPath;
            LoadHelpConfig();

            TargetISQTopics = Id.TRIZ.Shell.Properties.Settings.Default.targetISQTopics;

            templatesXML = Id.TRIZ.Shell.Properties.Settings.Default.templatesXML;
            style = Id.TRIZ.Shell.Properties.Settings.Default.style;
            wzcurindex = Id.TRIZ.Shell.Properties.Settings.Default.wzcurindex;
            wzadvtools = Id.TRIZ.Shell.Properties.Settings.Default.wzadvtools;

            showProofing = Id.TRIZ.Shell.Properties.Settings.Default.showProofing;

            if (showProofing)
            {
                spelling = Id.TRIZ.Shell.Properties.Settings.Default.spelling;
            }
            else
            {
                spelling = false;
            }

            showChat =Id.TRIZ.Shell.Properties.Settings.Default.showChat;
            apiReg = Id.TRIZ.Shell.Properties.Settings.Default.aiReg;
            apikey = Decrypt(GetRegestryKeyValue(apiReg, "Key"));
            aiuserid = Id.TRIZ.Shell.Properties.Settings.Default.aiuserid;
            airandom = Id.TRIZ.Shell.Properties.Settings.Default.airandom;
            aitop = Id.TRIZ.Shell.Properties.Settings.Default.aitop;
            aimaxtokens = Id.TRIZ.Shell.Properties.Settings.Default.aimaxtokens;
            aimodel = Id.TRIZ.Shell.Properties.Settings.Default.aimodel;
            aieffort = Id.TRIZ.Shell.Properties.Settings.Default.aieffort;
            
            aiRagShow = Id.TRIZ.Shell.Properties.Settings.Default.aiRAGShow;
            aiRagMaxDocuments = Id.TRIZ.Shell.Properties.Settings.Default.aiRAGMaxDocuments;

            aiModels1 = new System.Collections.Specialized.StringCollection();
            aiModels1 = GetModels(Id.TRIZ.Shell.Properties.Settings.Default.aiModels1);

            aiModels2 = new System.Collections.Specialized.StringCollection();
            aiModels2 = GetModels(Id.TRIZ.Shell.Properties.Settings.Default.aiModels2);

            wzsplitdistance_v = Id.TRIZ.Shell.Properties.Settings.Default.wzsplitdistance_v;
            wzsplitdistance_h = Id.TRIZ.Shell.Properties.Settings.Default.wzsplitdistance_h;
            wzsplitdistance_h_1 = Id.TRIZ.Shell.Properties.Settings.Default.wzsplitdistance_h_1;

            wzview = Id.TRIZ.Shell.Properties.Settings.Default.wzview;
        }

        private void LoadMainFormSettings()
        {
            try
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Size = Shell.Properties.Settings.Default.LastWindowSize;
                this.Location = Shell.Properties.Settings.Default.LastWindowPos;

                if (Shell.Properties.Settings.Default.LastWindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    this.WindowState = Shell.Properties.Settings.Default.LastWindowState;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Save AppSettings
        /// </summary>
        private void SaveAppSettings()
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                Shell.Properties.Settings.Default.LastWindowPos = this.Location;
                Shell.Properties.Settings.Default.LastWindowSize = this.Size;
            }
            else
            {
                Shell.Properties.Settings.Default.LastWindowPos = this.RestoreBounds.Location;
                Shell.Properties.Settings.Default.LastWindowSize = this.RestoreBounds.Size;
            }

            Shell.Properties.Settings.Default.MRUFiles = this.fileHandler1.FileListMRU;
            Shell.Properties.Settings.Default.MRUMaxFiles = this.maxFiles;

            Shell.Properties.Settings.Default.LastWindowState = this.WindowState;

            if (this.textControl1.ViewMode == TXTextControl.ViewMode.PageView)
            {
                Shell.Properties.Settings.Default.Rulers = this.rulerBar1.Visible;
            }
            else
            {
                Shell.Properties.Settings.Default.Rulers = false;
            }

            Shell.Properties.Settings.Default.statusBar = this.statusbarpanel;

            Shell.Properties.Settings.Default.navShowToolBar = this.nav.ShowNavigatePanel;
            Shell.Properties.Settings.Default.navShowLines = this.nav.ShowNavigateLines;
            Shell.Properties.Settings.Default.navCollapse = this.nav.CollapseTopics;
            Shell.Properties.Settings.Default.navSelMode = this.nav.SelMode;

            Shell.Properties.Settings.Default.downloadAuto = this.downloadAuto;

            Shell.Properties.Settings.Default.fullScreen = this.fullScreen;

            Shell.Properties.Settings.Default.thumbPanel = !(this.splitContainer2.Panel1Collapsed);

            Shell.Properties.Settings.Default.pageVew = this.textControl1.ViewMode == TXTextControl.ViewMode.PageView ? true : false;
            Shell.Properties.Settings.Default.zoomFactor = this.textControl1.ZoomFactor;

            Shell.Properties.Settings.Default.locationIdeas = this.locationIdeas;
            Shell.Properties.Settings.Default.ideaListSize = this.ideaListSize;

            Shell.Properties.Settings.Default.locationMatrix = this.mtx.FormLocation;

            Shell.Properties.Settings.Default.locationBrowser = this.locationBrowser;
            Shell.Properties.Settings.Default.sizeBrowser = this.sizeBrowser;

            Shell.Properties.Settings.Default.spiltDistance = this.splitDistance;

            Shell.Properties.Settings.Default.ideaAutoCopy = this.ideas.IdeaListAutoCopy;

            Shell.Properties.Settings.Default.ideaShowSave = this.ideaSaveOpen;
            Shell.Properties.Settings.Default.ideaCreated = this.ideaCreated;
            Shell.Properties.Settings.Default.ideaRate = this.ideaRate;
            Shell.Properties.Settings.Default.ideaCheck = this.ideaCheck;
            Shell.Properties.Settings.Default.ideaTitleInsert = this.ideaTitleInsert;

            Shell.Properties.Settings.Default.showContextBar = this.showContextBar;
            Shell.Properties.Settings.Default.showRibbon = true;
            Shell.Properties.Settings.Default.ribbonMinimize = this.ribbonMinimize;

            Shell.Properties.Settings.Default.ribbonQuickMenu = SaveQuickBar();

            Shell.Properties.Settings.Default.zoomLiteBrowser = this.brw.ZoomFactor;

            Shell.Properties.Settings.Default.locationImgViewer = this.locationImgViewer;
            Shell.Properties.Settings.Default.sizeImgViewer = this.ImgViewerSize;

            Shell.Properties.Settings.Default.Language = this.language;

            Shell.Properties.Settings.Default.searchSize = this.searchSize;
            Shell.Properties.Settings.Default.searchLocation = this.searchLocation;

            SetTargetTopicId();

            string templatesSetting = SetTemplatesSetting(currentTemplateId, "wizardview", basicView.ToString().ToLower(), wzview);
            
            Shell.Properties.Settings.Default.wzview = SetTemplatesSetting(currentTemplateId, "activeribbontab", activeRibbonTab, templatesSetting);
            
            Shell.Properties.Settings.Default.targetISQTopics = this.TargetISQTopics;

            Shell.Properties.Settings.Default.style = this.style;
            Shell.Properties.Settings.Default.wzcurindex = this.wzcurindex;

            Shell.Properties.Settings.Default.spelling = this.spelling;

            Shell.Properties.Settings.Default.apikey = String.IsNullOrEmpty(this.apikey) ? "" : Encrypt(this.apikey);
            Shell.Properties.Settings.Default.aiuserid = this.aiuserid;
            Shell.Properties.Settings.Default.airandom = this.airandom;
            Shell.Properties.Settings.Default.aitop = this.aitop;
            Shell.Properties.Settings.Default.aimaxtokens = this.aimaxtokens;
            Shell.Properties.Settings.Default.aimodel = this.aimodel;
            Shell.Properties.Settings.Default.aieffort = this.aieffort;

            Shell.Properties.Settings.Default.wzsplitdistance_v = this.wzsplitdistance_v;
            Shell.Properties.Settings.Default.wzsplitdistance_h = this.wzsplitdistance_h;
            Shell.Properties.Settings.Default.wzsplitdistance_h_1 = this.wzsplitdistance_h_1;

            Shell.Properties.Settings.Default.aiRAGMaxDocuments = this.aiRagMaxDocuments;

            Shell.Properties.Settings.Default.Save();
        }

        private System.Collections.Specialized.StringCollection GetModels(System.Collections.Specialized.StringCollection collection)
        {
            System.Collections.Specialized.StringCollection result = new System.Collections.Specialized.StringCollection();

            try
            {
                result = collection;
            }
            catch (Exception)
            {
                result.Clear();
            }

            return result;
        }

        /// <summary>
        /// Run Installed
        /// </summary>
        /// <param name="path"></param>
        private void RunInstalled(string path)
        {
            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception ehm)
            {
                Id.Core.IdObjects.TopMostMessageBox.Show(ehm.Message + Environment.NewLine + path, "Error shell", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Get installed location
        /// </summary>
        /// <param name="regkey"></param>
        /// <param name="displayName"></param>
        /// <returns></returns>
        private string GetInstallLocation(string regkey, string displayName)
        {
            string location = string.Empty;

            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(regkey))
                {
                    foreach (string subkey_name in key.GetSubKeyNames())
                    {
                        using (Microsoft.Win32.RegistryKey subkey = key.OpenSubKey(subkey_name))
                        {
                            if (subkey.GetValue("DisplayName") is string)
                            {
                                if (subkey.GetValue("DisplayName").ToString().IndexOf(displayName) != -1)
                                {
                                    location = subkey.GetValue("InstallLocation").ToString();
                                    break;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return location;
        }

        #endregion
    }
}
