/*
 * Drives the start window as a user would: it types a fresh project name, clicks create, then
 * checks the folder on disk, the new button in the left panel and the repository's name list. Then
 * the repository itself must refuse a second project of the same name and a name with a space. The
 * project folder is removed in finally whatever fails.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCtool.Common;
using PCtool.Present;
using PCtool.View;
using Xunit;
using static PCtool.Tests.TestHelpers;

namespace PCtool.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void NewProjectIsCreatedFromTheMainWindowAndListedAgain()
        {
            // "T" plus eight random hex digits keeps each run's name new, so the duplicate check
            // below meets only the project made here.
            string strName = "T" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            string strFolder = Path.Combine(CMConstant.P_DEFAULT_PROJECT_FOLDER, strName);
            using (var form = new StartApplicationForm())
            {
                try
                {
                    form.Show();
                    Field<TextBox>(form, "txtProjectName").Text = strName;
                    Field<Button>(form, "btnCreateProject").PerformClick();

                    Assert.Single(Directory.GetDirectories(strFolder), d => Path.GetFileName(d).StartsWith(strName + "_"));
                    Assert.Contains(form.panelLeft.Controls.Cast<Control>(), c => c.Text == strName);
                    var repository = Field<ProjectRepositoryPresent>(form, "_projectRepository");
                    Assert.Contains(strName, repository.GetDistinctProjectName(true));
                    // The name is taken now, and a name with a space is refused.
                    Assert.Equal(CMReturnCode.ERR_PROJECT_DUPLICATE, repository.CreateNewProject(strName));
                    Assert.Equal(CMReturnCode.ERR_PROJECT_INVALID_NAME, repository.CreateNewProject("my project"));
                }
                finally
                {
                    Directory.Delete(strFolder, true);
                }
            }
        }
    }
}
