using System;

namespace PCtool.Model
{
    /// <summary>
    /// The PM project's name and time.
    /// </summary>
    public class ProjectModel
    {
        /// <summary>
        /// Also the project's identity for Equals and GetHashCode.
        /// </summary>
        private string _strName;
        private DateTime _datLastSave;
        /// <summary>
        /// Determines the React PM project's name.
        /// </summary>
        public string strName
        {
            get => _strName;
            set => _strName = value;
        }

        /// <summary>
        ///  Determines the React PM project's last save time.
        /// </summary>
        public DateTime datLastSave
        {
            get => _datLastSave;
            set => _datLastSave = value;
        }

        /// <summary>
        /// name of project as unique identifier.
        /// </summary>
        public bool Equals(ProjectModel projectModel)
        {
            return projectModel != null && string.Equals(this.strName, projectModel.strName);
        }

        /// <summary>
        /// name of project as unique identifier.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as ProjectModel);
        }

        /// <summary>
        /// name of project as unique identifier.
        /// </summary>
        public override int GetHashCode()
        {
            int intHashCode = this.strName != null ? this.strName.GetHashCode() : 0;
            return intHashCode;
        }
    }
}
