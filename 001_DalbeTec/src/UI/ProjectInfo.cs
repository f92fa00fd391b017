/*
 * Holds the project, company and engineer names that Save writes into the config table and New
 * resets to empty strings.
 */
using System.Windows.Forms;
using DalbeTec.Data;

namespace DalbeTec.UI
{
    public class ProjectInfo
    {
        public string Project;
        public string Company;
        public string Engineer;

        public ProjectInfo(string Project, string Company, string Engineer)
        {
            this.Project = Project;
            this.Company = Company;
            this.Engineer = Engineer;
        }
    }
}
