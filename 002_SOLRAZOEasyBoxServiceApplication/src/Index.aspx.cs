/*
 * Shows the product version of the running assembly and a snapshot of the runtime statistics that
 * Global maintains.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SOLRAZO.EasyBox.ServiceApplication
{
    public partial class Index : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Get the version of the application.
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Reads the ProductVersion field from the version resource of the assembly file on
            // disk.
            string version = System.Diagnostics.FileVersionInfo.GetVersionInfo(location).ProductVersion;
            this.ltlProductVersion.Text = version.ToString();

            // Get the onformation about the current run time.
            DateTime upSince;
            long requests;
            long errors;
            long sessions;
            // All four values are copied under Global's lock so they come from the same moment.
            // The formatting is done after the lock is released so that it is held only briefly.
            lock (Global.informationLock)
            {
                upSince = Global.startTime;
                requests = Global.numberOfRequests;
                errors = Global.numberOfErroneousRequests;
                sessions = Global.numberOfActiveSessions;
            }
            // Joins the long date and the long time, both in the current culture's format.
            this.ltlUpSince.Text = upSince.ToLongDateString() + " " + upSince.ToLongTimeString();
            this.ltlRequests.Text = requests.ToString();
            this.ltlErrors.Text = errors.ToString();
            this.ltlSessions.Text = sessions.ToString();
        }
    }
}
