/*
 * Reports whether the application can reach its database and runs a one-off data correction on
 * request. On each load it tries a connection through Diagnostics and, only if that succeeds, asks
 * Diagnostics for the application pool's account and its permissions. Each result is written as
 * HTML into a Literal control on the page. The button handler runs AntiXssFix and shows either an
 * error alert or a success alert that includes the returned row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SOLRAZO.EasyBox.Service;
using SOLRAZO.EasyBox.Service.Fixes;

namespace SOLRAZO.EasyBox.ServiceApplication
{
    public partial class Database : Page
    {
        // Constants.
        private const string connectionInfoFormat = "<span class=\"{0}\">{1}</span>";
        /// <summary>
        /// Wraps one permission in a list item. SetPermissionsInfo places these items inside the
        /// unordered list it builds.
        /// </summary>
        private const string permissionFormat = "<li>{0}</li>";

        protected void Page_Load(object sender, EventArgs e)
        {
            // When the connection fails, the account and permission lookups are skipped, so those
            // literals keep whatever the markup gives them.
            if (SetConnectionInfo())
            {
                SetAccountInfo();
                SetPermissionsInfo();
            }
        }

        // Sets the information about the database connection.
        // Return value: true if the connection could be made successfully.
        private bool SetConnectionInfo()
        {
            string error = Diagnostics.TryConnect();
            // A null or empty message means success. For example, TryConnect returning "" renders
            // a green "OK".
            if (string.IsNullOrEmpty(error))
            {
                this.ltlConnection.Text = string.Format(Database.connectionInfoFormat, "text-success", "OK");
            }
            else
            {
                this.ltlConnection.Text = string.Format(Database.connectionInfoFormat, "text-danger", "ERROR: " + error);
            }

            // Tested on the same error string as the branch above, so the return value always
            // agrees with the status that was shown.
            return string.IsNullOrEmpty(error);
        }

        // Sets the name of the account the application pool is running under.
        private void SetAccountInfo()
        {
            this.ltlAccount.Text = Diagnostics.GetAccount();
        }

        // Gets the permissions of the account the application pool is running under.
        private void SetPermissionsInfo()
        {
            List<string> permissions = Diagnostics.GetPermissions();
            StringBuilder sb = new StringBuilder();
            sb.Append("<ul class=\"list-unstyled\">");

            // An empty permission list still produces an empty unordered list element.
            foreach (string s in permissions)
            {
                sb.AppendFormat(Database.permissionFormat, s);
            }

            sb.Append("</ul>");
            this.ltlPermissions.Text = sb.ToString();
        }

        protected void btnAntiXss_Click(object sender, EventArgs e)
        {
            long numberOfFixedRows = AntiXssFix.Run();
            // A negative count is the failure signal. Zero counts as success and displays "Number
            // of rows modified:0.".
            if (numberOfFixedRows < 0)
            {
                this.ltlAntiXssNotify.Text = "<div class='alert alert-danger alert - dismissible fade in' role='alert'> <button class='close' aria-label='Close' type='button' data-dismiss='alert'><span aria-hidden='true'>×</span></button> <strong>Error!</strong> Unable to execute Anti Xss fix.</div>";
            }
            else
            {
                this.ltlAntiXssNotify.Text = "<div class='alert alert-success alert - dismissible fade in' role='alert'> <button class='close' aria-label='Close' type='button' data-dismiss='alert'><span aria-hidden='true'>×</span></button><strong>Success!</strong> Number of rows modified:" + numberOfFixedRows.ToString() + ".</div>";
            }
        }
    }
}
