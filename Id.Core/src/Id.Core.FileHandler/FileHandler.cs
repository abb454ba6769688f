using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Id.Core.IdObjects;
using Id.TRIZ.IspProject;
using TXTextControl;

namespace Id.Core.FileHandler
{
    /// <summary>
    /// New, open and save of project files for one TextControl, with the dirty flag, the
    /// document name and the list of recent files. A project file is a zip archive whose entry
    /// ProjectData.xml holds the Project: the document's RTF, the ideas and the diagrams. Every
    /// operation raises ProjectFileStart, ProjectFileProgress and ProjectFileFinished; a failure
    /// ends in ProjectFileFinished with a non-zero Err and does not throw.
    /// </summary>
    public class FileHandler
    {
        #region Fields
        private const string ZIP_ENTRY = "ProjectData.xml";
        private const string UNTITLED = "Untitled";
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(Project));

        private Form owner;
        private TextControl textControl;
        private string emptyTemplate;
        private StringCollection fileListMRU;
        private int maxFiles;
        private string documentFileName = string.Empty;
        private bool documentDirty;
        #endregion

        #region Events
        public event ProjectFileHandler ProjectFileStart;
        public event ProjectFileHandler ProjectFileProgress;
        public event ProjectFileHandler ProjectFileFinished;
        /// <summary>
        /// Declared for the host; the handler has no recent-files menu of its own, the host builds
        /// its menu from FileListMRU.
        /// </summary>
        public event ProjectFileRecentItemHandler ProjectFileRecentItemClicked;
        #endregion

        #region Constructor
        /// <summary>
        /// emptyTemplate is the RTF loaded by FileNew when it gets no template; mru is the saved
        /// list of recent files (null when none was saved yet), kept to at most maxFiles names.
        /// </summary>
        public FileHandler(Form owner, TextControl textControl, string emptyTemplate, StringCollection mru, int maxFiles)
        {
            this.owner = owner;
            this.textControl = textControl;
            this.emptyTemplate = emptyTemplate;
            this.fileListMRU = mru ?? new StringCollection();
            this.maxFiles = maxFiles;
            UpdateRecentMenu(maxFiles);
        }
        #endregion

        #region Properties
        /// <summary>
        /// When set, the document's RTF is written Base64 encoded into the project file.
        /// </summary>
        public bool Base64 { get; set; }

        public string DocumentFileName
        {
            get { return documentFileName; }
            set { documentFileName = value ?? string.Empty; }
        }

        /// <summary>
        /// The file name without folder, or "Untitled" for a document not saved yet.
        /// </summary>
        public string DocumentTitle
        {
            get { return documentFileName == "" ? UNTITLED : Path.GetFileName(documentFileName); }
        }

        public bool DocumentDirty
        {
            get { return documentDirty; }
        }

        /// <summary>
        /// Recent files, newest first, without repeats.
        /// </summary>
        public StringCollection FileListMRU
        {
            get { return fileListMRU; }
        }

        /// <summary>
        /// Filter of the save dialog, the current template's "Project Files(*.ext)|*.ext"; the
        /// extension of a saved file comes from it.
        /// </summary>
        public string FilesFilter { get; set; }

        /// <summary>
        /// Filter of the open dialog, one entry per template.
        /// </summary>
        public string FilesFilters { get; set; }

        public int FilterIndex { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the dirty flag as the host sees it, given the control's undo state at that moment:
        /// a document with nothing to undo (as right after a load) has no changes to save.
        /// </summary>
        public void setDocumentDirty(bool dirty, bool canUndo)
        {
            documentDirty = dirty && canUndo;
        }

        /// <summary>
        /// Loads the template (the empty template when none is given) into the control and starts
        /// an unnamed, clean project without ideas or diagrams.
        /// </summary>
        public Project FileNew(string template)
        {
            OnProjectFileStart(new ProjectFileHandlerEventArgs("new", "Creating project", 0, 0, null));
            try
            {
                textControl.Load(string.IsNullOrEmpty(template) ? emptyTemplate : template, StringStreamType.RichTextFormat);
                documentFileName = string.Empty;
                documentDirty = false;
                Project project = new Project();
                OnProjectFileFinished(new ProjectFileHandlerEventArgs("new", "Project created", 100, 0, project));
                return project;
            }
            catch (Exception ex)
            {
                OnProjectFileFinished(new ProjectFileHandlerEventArgs("new", "Creating project. " + ex.Message, 100, ex.HResult, null));
                return null;
            }
        }

        /// <summary>
        /// Asks for a project file with the open dialog and opens it; null when the user cancels
        /// or the file cannot be opened.
        /// </summary>
        public Project FileOpen()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = FilesFilters ?? string.Empty;
                dlg.FilterIndex = FilterIndex;
                if (dlg.ShowDialog(owner) != DialogResult.OK)
                {
                    return null;
                }
                return FileOpen(dlg.FileName);
            }
        }

        /// <summary>
        /// Reads the project file and loads its document into the control. On failure the control,
        /// the document name and the recent list stay as they were, and null is returned.
        /// </summary>
        public Project FileOpen(string fileName)
        {
            OnProjectFileStart(new ProjectFileHandlerEventArgs("open", "Opening " + Path.GetFileName(fileName), 0, 0, null));
            try
            {
                Project project = ReadProject(fileName);
                OnProjectFileProgress(new ProjectFileHandlerEventArgs("open", "Loading document", 50, 0, null));
                string rtf = project.Base64 ? Encoding.UTF8.GetString(Convert.FromBase64String(project.Document)) : project.Document;
                textControl.Load(rtf, StringStreamType.RichTextFormat);
                documentFileName = fileName;
                documentDirty = false;
                AddRecentFile(fileName);
                OnProjectFileFinished(new ProjectFileHandlerEventArgs("open", "Project opened", 100, 0, project));
                return project;
            }
            catch (Exception ex)
            {
                OnProjectFileFinished(new ProjectFileHandlerEventArgs("open", "Opening " + Path.GetFileName(fileName) + ". " + ex.Message, 100, ex.HResult, null));
                return null;
            }
        }

        /// <summary>
        /// Saves to DocumentFileName; an unnamed document goes through FileSaveAs, and stays
        /// unnamed when the user cancels the dialog.
        /// </summary>
        public void FileSave(List<IdObj.Idea> ideas, IdObj.PfCollection formulators)
        {
            if (documentFileName == "")
            {
                FileSaveAs(ideas, formulators);
            }
            else
            {
                SaveProject(documentFileName, ideas, formulators);
            }
        }

        /// <summary>
        /// Asks for a file name with the save dialog (FilesFilter, its extension added) and saves.
        /// </summary>
        public void FileSaveAs(List<IdObj.Idea> ideas, IdObj.PfCollection formulators)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = FilesFilter ?? string.Empty;
                dlg.DefaultExt = GetFilterExt(dlg.Filter);
                dlg.AddExtension = true;
                dlg.FileName = documentFileName == "" ? string.Empty : Path.GetFileName(documentFileName);
                if (dlg.ShowDialog(owner) == DialogResult.OK)
                {
                    SaveProject(dlg.FileName, ideas, formulators);
                }
            }
        }

        /// <summary>
        /// Keeps at most maxFiles recent files, dropping the oldest.
        /// </summary>
        public void UpdateRecentMenu(int maxFiles)
        {
            this.maxFiles = maxFiles;
            while (fileListMRU.Count > maxFiles)
            {
                fileListMRU.RemoveAt(fileListMRU.Count - 1);
            }
        }

        private void SaveProject(string fileName, List<IdObj.Idea> ideas, IdObj.PfCollection formulators)
        {
            OnProjectFileStart(new ProjectFileHandlerEventArgs("save", "Saving " + Path.GetFileName(fileName), 0, 0, null));
            try
            {
                string rtf;
                textControl.Save(out rtf, StringStreamType.RichTextFormat);
                Project project = new Project();
                project.Base64 = Base64;
                project.Document = Base64 ? Convert.ToBase64String(Encoding.UTF8.GetBytes(rtf)) : rtf;
                project.Ideas = ideas;
                project.Formulators = formulators;
                OnProjectFileProgress(new ProjectFileHandlerEventArgs("save", "Writing project file", 50, 0, null));
                using (FileStream stream = new FileStream(fileName, FileMode.Create))
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create))
                using (Stream entry = zip.CreateEntry(ZIP_ENTRY).Open())
                {
                    serializer.Serialize(entry, project);
                }
                documentFileName = fileName;
                documentDirty = false;
                AddRecentFile(fileName);
                OnProjectFileFinished(new ProjectFileHandlerEventArgs("save", "Project saved", 100, 0, null));
            }
            catch (Exception ex)
            {
                OnProjectFileFinished(new ProjectFileHandlerEventArgs("save", "Saving " + Path.GetFileName(fileName) + ". " + ex.Message, 100, ex.HResult, null));
            }
        }

        private Project ReadProject(string fileName)
        {
            // A damaged file fails in the archive's constructor: its own using closes the stream.
            using (FileStream file = File.OpenRead(fileName))
            using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Read))
            {
                ZipArchiveEntry entry = zip.GetEntry(ZIP_ENTRY);
                if (entry == null)
                {
                    throw new InvalidDataException(ZIP_ENTRY + " is missing");
                }
                using (Stream stream = entry.Open())
                {
                    return (Project)serializer.Deserialize(stream);
                }
            }
        }

        private void AddRecentFile(string fileName)
        {
            fileListMRU.Remove(fileName);
            fileListMRU.Insert(0, fileName);
            UpdateRecentMenu(maxFiles);
        }

        /// <summary>
        /// The extension of the last pattern of a filter: "Project Files(*.abc)|*.abc" gives "abc".
        /// </summary>
        private static string GetFilterExt(string filter)
        {
            return Path.GetExtension(filter.Substring(filter.LastIndexOf('|') + 1)).TrimStart('.');
        }
        #endregion

        #region Event raisers
        private void OnProjectFileStart(ProjectFileHandlerEventArgs e)
        {
            if (ProjectFileStart != null)
            {
                ProjectFileStart(this, e);
            }
        }

        private void OnProjectFileProgress(ProjectFileHandlerEventArgs e)
        {
            if (ProjectFileProgress != null)
            {
                ProjectFileProgress(this, e);
            }
        }

        private void OnProjectFileFinished(ProjectFileHandlerEventArgs e)
        {
            if (ProjectFileFinished != null)
            {
                ProjectFileFinished(this, e);
            }
        }
        #endregion
    }
}
