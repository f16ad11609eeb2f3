using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Configuration;

using SOLRAZO.EasyBox.Service.Contracts;
using System.Security.Principal;

namespace SOLRAZO.EasyBox.ServiceApplication
{
    public partial class Service : Page
    {
        // Constants.
        private const string bindingInfoFormat = "<span class=\"{0}\">{1}</span>";
        private const string headingFormat = "<h3>{0}</h3>";

        protected void Page_Load(object sender, EventArgs e)
        {
            this.ltlAccount.Text = WindowsIdentity.GetCurrent().Name;

            // Only the first configured service is tested. If the section or that service is
            // missing, the catch below replaces any partial output with a single error.
            ServicesSection servicesSection = ConfigurationManager.GetSection("system.serviceModel/services") as ServicesSection;
            try
            {
                BaseAddressElementCollection baseAddressElementCollection = servicesSection.Services[0].Host.BaseAddresses;
                foreach (BaseAddressElement baseAddressElement in baseAddressElementCollection)
                {
                    StringBuilder sb = new StringBuilder();

                    // Make a heading that indicates the type of binding.
                    string baseUri = baseAddressElement.BaseAddress;
                    sb.AppendFormat(Service.headingFormat, this.GetHeading(baseUri));
                    
                    // Try to make a connection with the binding.
                    string error = this.MakeConnection(baseUri);
                    if (string.IsNullOrEmpty(error))
                    {
                        // The connection succeeds: add "OK" to the information about the binding.
                        sb.AppendFormat(Service.bindingInfoFormat, "text-success", "OK");
                    }
                    else
                    {
                        // An exception has been thrown: add the error message to the information about the binding.
                        sb.AppendFormat(Service.bindingInfoFormat, "text-danger", "ERROR: " + error);
                    }

                    // The text is appended, so each base address adds its own heading and status
                    // in configuration order.
                    this.ltlBindings.Text += sb.ToString();
                }
            }
            catch (Exception ex)
            {
                // An errors occurred: report this error on screen.
                this.ltlBindings.Text = "<h3>Bindings</h3>";
                this.ltlBindings.Text += string.Format(Service.bindingInfoFormat, "text-danger", "ERROR: " + ex.Message);
            }
        }
        
        // Determines the protocol used in the address.
        // Parameter baseUri the address of the service.
        // Return value: the protocol used in the address.
        private string GetHeading(string baseUri)
        {
            // The "http" prefix also matches "https", so both show as HTTP. Any other scheme
            // throws, which aborts the whole loop through the catch in Page_Load.
            if (baseUri.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                return "HTTP";
            else if (baseUri.StartsWith("net.tcp", StringComparison.OrdinalIgnoreCase))
                return "NET.TCP";
            else
                throw new Exception("Cannot recognize binding");
        }

        // Makes a connection with the service.
        // Parameter baseUri: the address of the service.
        // Return value: the error message if the connection failed else null.
        private string MakeConnection(string baseUri)
        {
            string result = null;
            // The service file name is appended after a slash, so a base address ending in "/"
            // produces a double slash.
            EndpointAddress endpointAddress = new EndpointAddress(string.Format("{0}/EasyBoxService.svc", baseUri));            

            try
            {
                // Determine which binding to use.
                BindingsSection bindings = ConfigurationManager.GetSection("system.serviceModel/bindings") as BindingsSection;
                System.ServiceModel.Channels.Binding binding = null;
                if (baseUri.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    // The first named binding configuration of the matching type is always used,
                    // whichever base address is tested.
                    binding = new WSHttpBinding(bindings.WSHttpBinding.Bindings[0].Name);
                }
                else if (baseUri.StartsWith("net.tcp", StringComparison.OrdinalIgnoreCase))
                {
                    binding = new NetTcpBinding(bindings.NetTcpBinding.Bindings[0].Name);
                }
                else
                {
                    throw new Exception("Cannot recognize binding");
                }

                // Make a channel and open it.
                using (ChannelFactory<IEasyBoxService> factory = new ChannelFactory<IEasyBoxService>(binding, endpointAddress))
                {
                    IEasyBoxService preService = factory.CreateChannel();
                    // The Ping call is the actual reachability check; any fault it raises becomes
                    // the returned message.
                    preService.Ping();
                    ((IDisposable)preService).Dispose();
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; a null result means success, and the caller tests for
                // null or empty.
                result = ex.Message;
            }

            return result;
        }
    }
}
