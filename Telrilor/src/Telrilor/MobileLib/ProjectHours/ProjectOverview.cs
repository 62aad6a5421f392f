/*
 * Wraps a ProjectOverviewYears list that the constructor creates empty, so Years is not null on a
 * new instance.
 */
namespace Telrilor.MobileLib.ProjectHours
{
    public class ProjectOverview
    {
        public ProjectOverviewYears Years
        {
            get;
            set;
        }

        public ProjectOverview()
        {
            this.Years = new ProjectOverviewYears();
        }
    }
}
