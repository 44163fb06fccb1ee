// The strongly typed resource class of NeraDtm.OB.EtherNet.ServicesV1 (its designer file is not
// in the part; written from the keys CustomDataToPrint uses).
namespace NeraDtm.OB.EtherNet.ServicesV1.Properties {
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NeraDtm.OB.EtherNet.ServicesV1.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AlternateDNSServer {
            get {
                return ResourceManager.GetString("AlternateDNSServer", resourceCulture);
            }
        }

        internal static string CurrentValue {
            get {
                return ResourceManager.GetString("CurrentValue", resourceCulture);
            }
        }

        internal static string DNSConfiguration {
            get {
                return ResourceManager.GetString("DNSConfiguration", resourceCulture);
            }
        }

        internal static string Devicename {
            get {
                return ResourceManager.GetString("Devicename", resourceCulture);
            }
        }

        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }

        internal static string EnableIPMaster {
            get {
                return ResourceManager.GetString("EnableIPMaster", resourceCulture);
            }
        }

        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }

        internal static string FDRConfiguration {
            get {
                return ResourceManager.GetString("FDRConfiguration", resourceCulture);
            }
        }

        internal static string Gatewayaddress {
            get {
                return ResourceManager.GetString("Gatewayaddress", resourceCulture);
            }
        }

        internal static string GenericEthernetSettings {
            get {
                return ResourceManager.GetString("GenericEthernetSettings", resourceCulture);
            }
        }

        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }

        internal static string IPMaster {
            get {
                return ResourceManager.GetString("IPMaster", resourceCulture);
            }
        }

        internal static string IPMasteraddress1 {
            get {
                return ResourceManager.GetString("IPMasteraddress1", resourceCulture);
            }
        }

        internal static string IPMasteraddress2 {
            get {
                return ResourceManager.GetString("IPMasteraddress2", resourceCulture);
            }
        }

        internal static string IPMasteraddress3 {
            get {
                return ResourceManager.GetString("IPMasteraddress3", resourceCulture);
            }
        }

        internal static string IPassignmentmode {
            get {
                return ResourceManager.GetString("IPassignmentmode", resourceCulture);
            }
        }

        internal static string LongLabel {
            get {
                return ResourceManager.GetString("LongLabel", resourceCulture);
            }
        }

        internal static string ObtainDNSserveraddressautomatically {
            get {
                return ResourceManager.GetString("ObtainDNSserveraddressautomatically", resourceCulture);
            }
        }

        internal static string Offline {
            get {
                return ResourceManager.GetString("Offline", resourceCulture);
            }
        }

        internal static string PreferredDNSServer {
            get {
                return ResourceManager.GetString("PreferredDNSServer", resourceCulture);
            }
        }

        internal static string Print_Authentication_Failure_Trap {
            get {
                return ResourceManager.GetString("Print_Authentication_Failure_Trap", resourceCulture);
            }
        }

        internal static string Print_Automatic_synchro_cycle {
            get {
                return ResourceManager.GetString("Print_Automatic_synchro_cycle", resourceCulture);
            }
        }

        internal static string Print_Bridge_Priority {
            get {
                return ResourceManager.GetString("Print_Bridge_Priority", resourceCulture);
            }
        }

        internal static string Print_Channel {
            get {
                return ResourceManager.GetString("Print_Channel", resourceCulture);
            }
        }

        internal static string Print_Cold_Start_Trap {
            get {
                return ResourceManager.GetString("Print_Cold_Start_Trap", resourceCulture);
            }
        }

        internal static string Print_Connection_Type {
            get {
                return ResourceManager.GetString("Print_Connection_Type", resourceCulture);
            }
        }

        internal static string Print_Control_configuration {
            get {
                return ResourceManager.GetString("Print_Control_configuration", resourceCulture);
            }
        }

        internal static string Print_Drive_I_O_Profile {
            get {
                return ResourceManager.GetString("Print_Drive_I_O_Profile", resourceCulture);
            }
        }

        internal static string Print_Enable_HTTP {
            get {
                return ResourceManager.GetString("Print_Enable_HTTP", resourceCulture);
            }
        }

        internal static string Print_Enable_RSTP {
            get {
                return ResourceManager.GetString("Print_Enable_RSTP", resourceCulture);
            }
        }

        internal static string Print_Ethernet_Protocol {
            get {
                return ResourceManager.GetString("Print_Ethernet_Protocol", resourceCulture);
            }
        }

        internal static string Print_Fallback_Mode {
            get {
                return ResourceManager.GetString("Print_Fallback_Mode", resourceCulture);
            }
        }

        internal static string Print_Fast_drive_replacement {
            get {
                return ResourceManager.GetString("Print_Fast_drive_replacement", resourceCulture);
            }
        }

        internal static string Print_Get {
            get {
                return ResourceManager.GetString("Print_Get", resourceCulture);
            }
        }

        internal static string Print_Hello_Time {
            get {
                return ResourceManager.GetString("Print_Hello_Time", resourceCulture);
            }
        }

        internal static string Print_Holdup_Time {
            get {
                return ResourceManager.GetString("Print_Holdup_Time", resourceCulture);
            }
        }

        internal static string Print_IO_Connected_Profile {
            get {
                return ResourceManager.GetString("Print_IO_Connected_Profile", resourceCulture);
            }
        }

        internal static string Print_IO_Profile {
            get {
                return ResourceManager.GetString("Print_IO_Profile", resourceCulture);
            }
        }

        internal static string Print_Input_Mode {
            get {
                return ResourceManager.GetString("Print_Input_Mode", resourceCulture);
            }
        }

        internal static string Print_Input_Priority {
            get {
                return ResourceManager.GetString("Print_Input_Priority", resourceCulture);
            }
        }

        internal static string Print_Input_Size {
            get {
                return ResourceManager.GetString("Print_Input_Size", resourceCulture);
            }
        }

        internal static string Print_Input_T_O {
            get {
                return ResourceManager.GetString("Print_Input_T_O", resourceCulture);
            }
        }

        internal static string Print_Input_Trigger {
            get {
                return ResourceManager.GetString("Print_Input_Trigger", resourceCulture);
            }
        }

        internal static string Print_Input_Type {
            get {
                return ResourceManager.GetString("Print_Input_Type", resourceCulture);
            }
        }

        internal static string Print_Inputs_Drive_to_Controller {
            get {
                return ResourceManager.GetString("Print_Inputs_Drive_to_Controller", resourceCulture);
            }
        }

        internal static string Print_Link_Down_Trap {
            get {
                return ResourceManager.GetString("Print_Link_Down_Trap", resourceCulture);
            }
        }

        internal static string Print_Link_Up_Trap {
            get {
                return ResourceManager.GetString("Print_Link_Up_Trap", resourceCulture);
            }
        }

        internal static string Print_Manager_1 {
            get {
                return ResourceManager.GetString("Print_Manager_1", resourceCulture);
            }
        }

        internal static string Print_Manager_2 {
            get {
                return ResourceManager.GetString("Print_Manager_2", resourceCulture);
            }
        }

        internal static string Print_Manager_IP_Address {
            get {
                return ResourceManager.GetString("Print_Manager_IP_Address", resourceCulture);
            }
        }

        internal static string Print_Max_age_time {
            get {
                return ResourceManager.GetString("Print_Max_age_time", resourceCulture);
            }
        }

        internal static string Print_Output_Mode {
            get {
                return ResourceManager.GetString("Print_Output_Mode", resourceCulture);
            }
        }

        internal static string Print_Output_O_T {
            get {
                return ResourceManager.GetString("Print_Output_O_T", resourceCulture);
            }
        }

        internal static string Print_Output_Priority {
            get {
                return ResourceManager.GetString("Print_Output_Priority", resourceCulture);
            }
        }

        internal static string Print_Output_Size {
            get {
                return ResourceManager.GetString("Print_Output_Size", resourceCulture);
            }
        }

        internal static string Print_Output_Trigger {
            get {
                return ResourceManager.GetString("Print_Output_Trigger", resourceCulture);
            }
        }

        internal static string Print_Output_Type {
            get {
                return ResourceManager.GetString("Print_Output_Type", resourceCulture);
            }
        }

        internal static string Print_Outputs_Controller_to_Drive {
            get {
                return ResourceManager.GetString("Print_Outputs_Controller_to_Drive", resourceCulture);
            }
        }

        internal static string Print_Polling_Interval {
            get {
                return ResourceManager.GetString("Print_Polling_Interval", resourceCulture);
            }
        }

        internal static string Print_Port_1_path_cost {
            get {
                return ResourceManager.GetString("Print_Port_1_path_cost", resourceCulture);
            }
        }

        internal static string Print_Port_1_priority {
            get {
                return ResourceManager.GetString("Print_Port_1_priority", resourceCulture);
            }
        }

        internal static string Print_Port_1_select {
            get {
                return ResourceManager.GetString("Print_Port_1_select", resourceCulture);
            }
        }

        internal static string Print_Port_2_path_cost {
            get {
                return ResourceManager.GetString("Print_Port_2_path_cost", resourceCulture);
            }
        }

        internal static string Print_Port_2_priority {
            get {
                return ResourceManager.GetString("Print_Port_2_priority", resourceCulture);
            }
        }

        internal static string Print_Port_2_select {
            get {
                return ResourceManager.GetString("Print_Port_2_select", resourceCulture);
            }
        }

        internal static string Print_Profile_EtherNet_IP {
            get {
                return ResourceManager.GetString("Print_Profile_EtherNet_IP", resourceCulture);
            }
        }

        internal static string Print_Profile_Modbus_TCP {
            get {
                return ResourceManager.GetString("Print_Profile_Modbus_TCP", resourceCulture);
            }
        }

        internal static string Print_Protocols_and_Drive_Profiles {
            get {
                return ResourceManager.GetString("Print_Protocols_and_Drive_Profiles", resourceCulture);
            }
        }

        internal static string Print_RPI {
            get {
                return ResourceManager.GetString("Print_RPI", resourceCulture);
            }
        }

        internal static string Print_RSTP {
            get {
                return ResourceManager.GetString("Print_RSTP", resourceCulture);
            }
        }

        internal static string Print_SNTP {
            get {
                return ResourceManager.GetString("Print_SNTP", resourceCulture);
            }
        }

        internal static string Print_SNTP_Configuration {
            get {
                return ResourceManager.GetString("Print_SNTP_Configuration", resourceCulture);
            }
        }

        internal static string Print_SNTP_Settings {
            get {
                return ResourceManager.GetString("Print_SNTP_Settings", resourceCulture);
            }
        }

        internal static string Print_ST1A {
            get {
                return ResourceManager.GetString("Print_ST1A", resourceCulture);
            }
        }

        internal static string Print_ST1C {
            get {
                return ResourceManager.GetString("Print_ST1C", resourceCulture);
            }
        }

        internal static string Print_ST1S {
            get {
                return ResourceManager.GetString("Print_ST1S", resourceCulture);
            }
        }

        internal static string Print_ST1V {
            get {
                return ResourceManager.GetString("Print_ST1V", resourceCulture);
            }
        }

        internal static string Print_Security {
            get {
                return ResourceManager.GetString("Print_Security", resourceCulture);
            }
        }

        internal static string Print_Server_1_IP_Address {
            get {
                return ResourceManager.GetString("Print_Server_1_IP_Address", resourceCulture);
            }
        }

        internal static string Print_Server_2_IP_Address {
            get {
                return ResourceManager.GetString("Print_Server_2_IP_Address", resourceCulture);
            }
        }

        internal static string Print_Set {
            get {
                return ResourceManager.GetString("Print_Set", resourceCulture);
            }
        }

        internal static string Print_Storm_Protection {
            get {
                return ResourceManager.GetString("Print_Storm_Protection", resourceCulture);
            }
        }

        internal static string Print_Synchronization_mode {
            get {
                return ResourceManager.GetString("Print_Synchronization_mode", resourceCulture);
            }
        }

        internal static string Print_System_Contact {
            get {
                return ResourceManager.GetString("Print_System_Contact", resourceCulture);
            }
        }

        internal static string Print_System_Name {
            get {
                return ResourceManager.GetString("Print_System_Name", resourceCulture);
            }
        }

        internal static string Print_Trap {
            get {
                return ResourceManager.GetString("Print_Trap", resourceCulture);
            }
        }

        internal static string Prints_Ports {
            get {
                return ResourceManager.GetString("Prints_Ports", resourceCulture);
            }
        }

        internal static string Ratesetting1 {
            get {
                return ResourceManager.GetString("Ratesetting1", resourceCulture);
            }
        }

        internal static string Ratesetting2 {
            get {
                return ResourceManager.GetString("Ratesetting2", resourceCulture);
            }
        }

        internal static string Subnetmask {
            get {
                return ResourceManager.GetString("Subnetmask", resourceCulture);
            }
        }

        internal static string Swapwordorder {
            get {
                return ResourceManager.GetString("Swapwordorder", resourceCulture);
            }
        }
    }
}
