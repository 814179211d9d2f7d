using System;
using System.Collections.Generic;
using System.IO;
using PEX2.Classes.Units;
using System.Windows.Forms;

namespace PEX2.Classes
{
    /// <summary>
    /// Represents whole archive, all user projects 
    /// </summary>
    public class Archive
    {
        #region private values...

        StatusBarLine statusBar;
        string archiveDir;
        static ProgressInfoDlg progressInfoCallback;

        #endregion

        #region public values...

        public List<Project> projects = new List<Project>();

        #region props...

        public string ArchiveDir
        {
            get
            {
                return archiveDir;
            }
            set
            {
                archiveDir = value;
            }
        }

        #endregion

        #endregion

        #region constructors...

        /// <summary>
        /// Creates new instance of archive
        /// </summary>
        public Archive()
        {
            // The settings may hold no archive directory; loadArchive then only clears the list
            // and returns.
            archiveDir = Settings.GetSettings().archiveDirectory;
            statusBar = new StatusBarLine();
            
        }

        /// <summary>
        /// Creates new instance of archive
        /// </summary>
        /// <param name="statusBar">Status bar to use with archive</param>
        public Archive(StatusBarLine statusBar) : this()
        {   
            // The parameterless constructor runs first, so the StatusBarLine it creates is
            // replaced here.
            this.statusBar = statusBar;
        }

        #endregion

        #region public methods...

        /// <summary>
        /// Retrieves (asks for) a new archive directory
        /// </summary>
        /// <param name="currentPath">Currently selected archive dir.</param>
        /// <returns>New archive dir</returns>
        public static string selectArchiveDir(string currentPath)
        {
            ExceptionHandler.handleThis("Selecting archive directory, path:\"" + currentPath + "\"", statusMessageType.SilentWarning);            
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            try
            {
                if (!String.IsNullOrEmpty(currentPath))
                    fbd.SelectedPath = currentPath;
                // Cancelling the dialog returns an empty string, which callers can take as "no
                // change".
                DialogResult result = fbd.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // A directory that does not exist is reported as an error but still returned
                    // to the caller.
                    if (!Directory.Exists(fbd.SelectedPath))
                    {
                        ExceptionHandler.handleThis(Resources.Exceptions.DirectoryNotFound, statusMessageType.Error);
                    }
                    return fbd.SelectedPath;
                }
                else
                {
                    return String.Empty;
                }
            }
            finally
            {
                // This runs on both OK and cancel, so the logged path is whatever the dialog held
                // at the time.
                ExceptionHandler.handleThis("Archive directory selected ok, path:\"" + fbd.SelectedPath + "\"", statusMessageType.SilentWarning);            
                fbd.Dispose();
            }
        }
        /// <summary>
        /// Loads whole archive except templates
        /// </summary>
        /// <param name="connectedUnits">Actual connected units to synchronize archived projects with the current connection</param>
        /// <param name="progressInfo">Zmena hodnot: (string) progress, (int) average value per cent</param>
        public void loadArchive(List<UnitAbstract> connectedUnits, ProgressInfoDlg progressInfo)
        {
            // archive disabled?
            if (!Settings.GetSettings().enableArchive)
            {
                statusBar.hideProgress();
                return;
            }

            // Progress is shown before the early exits below, so every exit path has to hide it
            // again.
            statusBar.setProgress(true);
            // The list is cleared before the null check, so a missing directory leaves an empty
            // archive rather than the previous one.
            projects.Clear();
            if (archiveDir == null)
            {
                statusBar.hideProgress();
                return;
            }
            
            try
            {
                string[] searching = new string[] { "*.pex", "*.zar" };
                string errorFilesLog = String.Empty;
                               
                // create XML serializer instance for project loading                
                System.Xml.Serialization.XmlSerializer xSerializer = Project.getXmlSerializer();                

                // resolve count of files for statistics
                int filesToLoad = 0;
                // The first pass only counts the files so the second pass has a total for the
                // percentage.
                foreach (string search in searching)
                {
                    string[] searched = Directory.GetFiles(archiveDir, search,SearchOption.TopDirectoryOnly);
                    filesToLoad += searched.Length;
                }
                int filesLoaded = 0;

                // A DirectoryNotFoundException from either pass is caught below. Any other
                // exception escapes after the finally hides the progress.
                foreach (string search in searching)
                {
                    string[] found = Directory.GetFiles(archiveDir, search,SearchOption.TopDirectoryOnly);

                    foreach (string curFile in found)
                    {
                        // show progress
                        progressInfo(String.Format(Resources.Default.OpeningProject1, Path.GetFileName(curFile)), -1);
                        // A three-character extension pattern such as "*.pex" also matches longer
                        // extensions that start with it, so ".pexml" files come back from the
                        // search and are skipped here.
                        if (curFile.EndsWith(".pexml"))
                        {
                        }
                        else
                        {

                            // No status bar is passed and the project is loaded inactive, so
                            // loadProject stays silent for each file. Failures show up only as a
                            // null result.
                            Project loaded = Project.loadProject(false, curFile, null, xSerializer);                            
                            if (loaded == null)
                            {
                                // show problems with files
                                errorFilesLog += Environment.NewLine + Path.GetFileName(curFile);
                            }
                            else
                            {
                                // synchronize channels data with actual connected units in the project.                                
                                loaded.updateConnected(connectedUnits);
                                // Archived projects are never active, whatever the file held.
                                loaded.projectActive = false;
                                
                                // projekt do archivu
                                this.projects.Add(loaded);
                                filesLoaded++;
                                // Only files that load are counted, so the bar can stop short of
                                // 100. For example, 3 of 8 files gives 300/8 = 37 with integer
                                // division.
                                statusBar.setProgress((100*filesLoaded)/filesToLoad);
                            }
                        }
                    }
                }

                // informační zpráva
                statusBar.hideProgress();
                // All failed file names are shown together in one warning, each on its own line.
                if (!String.IsNullOrEmpty(errorFilesLog))
                    statusBar.addStatusMessage(Resources.Exceptions.ErrorLoadingArchive, Resources.Exceptions.ErrorLoadingArchiveMore + Environment.NewLine + errorFilesLog, statusMessageType.Warning);
            }
            catch (DirectoryNotFoundException E)
            {
                // The directory can disappear between the null check and the search, or never
                // exist. The user gets one error and the project list stays empty.
                ExceptionHandler.handleThis("Dir not found, archive>" + archiveDir,E.ToString(),statusMessageType.SilentError);
                // pokud v adresáři softwaru není adresář pexprj, není zde nic k hledání a tím pádem se nikdy nenačtou jeho data
                statusBar.addStatusMessage(Resources.Exceptions.ErrorLoading, String.Format(Resources.Exceptions.ArchiveDirectoryNotFound1, archiveDir), statusMessageType.Error);                
            }
            finally
            {
                statusBar.hideProgress();
            }
        }

        /// <summary>
        /// Loads whole archive except templates
        /// </summary>
        /// <param name="connectedUnits">Actual connected units to synchronize archived projects with the current connection</param>
        public void loadArchive(List<UnitAbstract> connectedUnits)
        {
            // The overload called below sets the progress again before its own checks.
            statusBar.setProgress(true);
            // Progress text is discarded: callers of this overload get no progress messages.
            loadArchive(connectedUnits, delegate(string s , int i)
            {

            });
        }

        #endregion

       
    }
}
