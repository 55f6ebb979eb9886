/*
 * Lists and creates projects kept as folders under a repository path, and drives the start form's
 * project buttons and revision list. Each top-level folder is a project, and its subfolders are
 * revisions named "<name>_" followed by an eight-digit yyyyMMdd date; GetByProjectName splits
 * those names back into a name and a save date. The constructor creates the repository folder if
 * needed and caches the top-level folder names, which GetDistinctProjectName returns, rescanning
 * when asked. CreateNewProject validates the name, creates the project folder and a first revision
 * folder, records that revision's path on StartApplicationForm and then highlights the new project
 * on the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCtool.Model;
using PCtool.Common;
using PCtool.View;

namespace PCtool.Present
{
    /// <summary>
    /// Project repository present
    /// </summary>
    public class ProjectRepositoryPresent
    {
        /// <summary>
        /// List project
        /// </summary>
        List<string> _lstParentProjects;
        /// <summary>
        /// Rebuilt on each GetByProjectName call; it holds the revisions of the most recently
        /// listed project.
        /// </summary>
        List<ProjectModel> _lstProjects;

        private StartApplicationForm _frmStartApplicationForm;
        /// <summary>
        /// Project repository path
        /// </summary>
        private string _strProjectPath;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frmStartApplicationForm">StartApplicationForm for access controls on this form</param>
        /// <param name="strProjectPath"> project repository path </param>
        public ProjectRepositoryPresent(StartApplicationForm frmStartApplicationForm, string strProjectPath)
        {
            _strProjectPath = strProjectPath;
            _frmStartApplicationForm = frmStartApplicationForm;

            // Check and create folder project
            if (!Directory.Exists(strProjectPath))
            {
                Directory.CreateDirectory(strProjectPath);
            }

            // Get data and show result
            int nResult = GetDataFolder();
            // A failed scan shows error 201 through HandleResult and the object is still
            // constructed, with an empty project list.
            if (nResult != 0)
            {
                //Error:show message box to show error messages
                CMFunction.HandleResult(nResult, String.Empty);
            }
        }

        /// <summary>
        /// Get data folder
        /// </summary>
        /// <returns> Result </returns>
        private int GetDataFolder()
        {
            // The list is replaced before scanning, so a failed scan leaves it empty instead of
            // holding stale names.
            _lstParentProjects = new List<string>();

            try
            {
                DirectoryInfo di = new DirectoryInfo(this._strProjectPath);

                // Get List parentProject
                DirectoryInfo[] folders = di.GetDirectories();

                foreach (DirectoryInfo folder in folders)
                {
                    this._lstParentProjects.Add(folder.Name);
                }

                return 0;
            }
            catch (Exception e)
            {
                return 201;
            }
        }

        /// <summary>
        /// Get all name Project
        /// </summary>
        /// <returns> List string ProjectName </returns>
        public IEnumerable<string> GetDistinctProjectName(bool booRefreshFolder)
        {
            if (booRefreshFolder)
            {
                int nResult = GetDataFolder();
                if (nResult != 0)
                {
                    //Error:show message box to show error messages
                    CMFunction.HandleResult(nResult, String.Empty);
                }
            }
            
            // Distinct is evaluated lazily over the list that existed at call time; a later rescan
            // assigns a new list and does not change an earlier result.
            return _lstParentProjects.Distinct();
        }

        /// <summary>
        /// Convert string to dateTime
        /// </summary>
        /// <param name="strDateTime"></param>
        /// <returns></returns>
        private DateTime StringToDateTime(string strDateTime)
        {
            DateTime dateTime;
            // Inputs shorter than eight characters give the default DateTime instead of throwing
            // on Substring.
            if (strDateTime.Length < 8)
            {
                return dateTime = new DateTime();
            }

            int nYear;
            int nMonth;
            int nDay;

            // A failed parse leaves 0, which the DateTime constructor rejects. Month 13 or a day
            // past the month's end also throws there and gives the default value.
            int.TryParse(strDateTime.Substring(0, 4), out nYear);
            int.TryParse(strDateTime.Substring(4, 2), out nMonth);
            int.TryParse(strDateTime.Substring(6, 2), out nDay);

            try
            {
                dateTime = new DateTime(nYear, nMonth, nDay);
                return dateTime;
            }
            catch(Exception e)
            {
                return dateTime = new DateTime();
            }
        }

        /// <summary>
        /// Get project revision by project name
        /// </summary>
        /// <param name="strName"> project name </param>
        /// <returns> List project</returns>
        public IEnumerable<ProjectModel> GetByProjectName(string strName)
        {
            _lstProjects = new List<ProjectModel>();
            try
            {
                ProjectModel project;

                //Directory 'strName' has sub-directories that contain project revisions
                DirectoryInfo di = new DirectoryInfo(Path.Combine(_strProjectPath, strName));

                // Get all sub-directories
                DirectoryInfo[] folders = di.GetDirectories();

                foreach (DirectoryInfo folder in folders)
                {
                    project = new ProjectModel();
                    // Remove last 9 char = "_yyyyMMdd"
                    project.strName = folder.Name.Substring(0, folder.Name.Length - 9);
                    project.datLastSave = StringToDateTime(folder.Name.Substring(project.strName.Length + 1, 8));
                    _lstProjects.Add(project);
                }

                return _lstProjects;
            }
            catch (Exception e)
            {
                // After an exception, the revisions collected before the failing folder are
                // returned, or an empty list if the project folder could not be read.
                return _lstProjects;
            }
        }

        /// <summary>
        /// Active Tab by tab Index
        /// </summary>
        /// <param name="tabIndex"> index on tab </param>
        public void ActiveTab(int tabIndex)
        {
            Button clickedButton = null;
            // tabIndex counts all controls in panelLeft, not only buttons. Non-button controls are
            // skipped but still take up an index.
            for (int i = 0; i < _frmStartApplicationForm.panelLeft.Controls.Count; i++)
            {
                Button btnButton = _frmStartApplicationForm.panelLeft.Controls[i] as Button;
                if (btnButton != null)
                {
                    if (i == tabIndex) // Active button
                    {
                        clickedButton = btnButton;
                        btnButton.BackColor = Color.DodgerBlue;
                        btnButton.ForeColor = Color.White;
                    }
                    else
                    {
                        btnButton.BackColor = Color.Transparent;
                        btnButton.ForeColor = Color.Black;
                    }
                }
            }

            // Index 0 opens the first tab page. Any other index treats the clicked button's text
            // as a project folder name, lists its revisions and opens tab page 1.
            if (tabIndex == 0)
            {
                _frmStartApplicationForm.tabMenu.SelectedIndex = 0;
            }
            else
            {
                if (clickedButton != null)
                {
                    // Clear listView
                    _frmStartApplicationForm.listProject.Items.Clear();

                    _frmStartApplicationForm.lblProjectName.Text = clickedButton.Text + " Revision";
                    IEnumerable<ProjectModel> lstProject = GetByProjectName(clickedButton.Text);

                    foreach (ProjectModel project in lstProject)
                    {
                        // The date is shown as dd/MM/yyyy with the invariant culture, so the
                        // display does not depend on regional settings.
                        var row = new ListViewItem(new[] { project.strName, project.datLastSave.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) });
                        _frmStartApplicationForm.listProject.Items.Add(row);
                    }
                }

                // Tab page 1 is opened even if no button sits at tabIndex, in which case the
                // revision list keeps its previous items.
                _frmStartApplicationForm.tabMenu.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Check valid FolderName
        /// </summary>
        /// <param name="strFolderName"></param>
        /// <returns></returns>
        private bool IsValidFolderName(string strFolderName)
        {
            // Names containing spaces or dots are rejected, as are characters the OS forbids in
            // file names and the extra characters in CMConstant.InvalidChar.
            if (string.IsNullOrEmpty(strFolderName) || strFolderName.Contains(" ") || strFolderName.Contains("."))
            {
                return false;
            }

            foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
            {
                if (strFolderName.Contains(invalidFileNameChar))
                {
                    return false;
                }
            }

            foreach (char invalidFileNameChar in CMConstant.InvalidChar)
            {
                if (strFolderName.Contains(invalidFileNameChar))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Create new Project
        /// </summary>
        /// <param name="strProjectName"> project name </param>
        /// <returns> Result </returns>
        public int CreateNewProject(string strProjectName)
        {
            // Return codes: 204 for an invalid name, 202 if the project already exists, 203 for
            // any exception and 0 for success.
            DateTime now = DateTime.Today;
            try
            {
                if (!IsValidFolderName(strProjectName))
                {
                    return 204;
                }

                // Existence is checked under CMConstant.P_DEFAULT_PROJECT_FOLDER, not under the
                // path passed to the constructor.
                if (Directory.Exists(Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, strProjectName)))
                {
                    return 202;
                }
                // Builds the eight-digit yyyyMMdd suffix from today's date, in the form
                // GetByProjectName expects when it splits folder names.
                String strDir = (now.Year).ToString("0000") +
                                (now.Month).ToString("00") +
                                (now.Day).ToString("00");

                // Create new ParentFolder and Folder in that
                Directory.CreateDirectory(Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, strProjectName));
                Directory.CreateDirectory(Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, strProjectName, strProjectName + "_" + strDir));
                // Publishes the new revision path through the form's static field for other code
                // to use.
                StartApplicationForm.strCurProjectPath = Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, strProjectName, strProjectName + "_" + strDir);

                // Update tab header
                _frmStartApplicationForm.InitTabHeader(true);

                // Highlight button of project
                for (int i = 0; i < _frmStartApplicationForm.panelLeft.Controls.Count; i++) // Active button
                {
                    // Every panelLeft control whose text equals the project name is activated. Tab
                    // page 2 is then selected, replacing the page ActiveTab chose.
                    if (_frmStartApplicationForm.panelLeft.Controls[i].Text == strProjectName)
                    {
                        ActiveTab(i);
                    }
                }

                //// Change tab
                _frmStartApplicationForm.tabMenu.SelectedIndex = 2;
            }
            catch (Exception e)
            {
                // Folders created before the exception are not removed.
                return 203;
            }
            return 0;
        }
    }
}
