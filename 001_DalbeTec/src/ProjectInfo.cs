/*
 * Holds the project, company and engineer names as three settable strings, through a full
 * constructor or a parameterless one.
 */
namespace DalbeTec
{
    public class ProjectInfo
    {
        public string Project { get; set; }
        public string Company { get; set; }
        public string Engineer { get; set; }
        public ProjectInfo(string project, string company, string engineer)
        {
            Project = project;
            Company = company;
            Engineer = engineer;
        }

        public ProjectInfo()
        {
        }
    }
}
