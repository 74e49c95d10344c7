namespace Welvorio.Utilities.Common.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class ClientImages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ClientImages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welvorio.Utilities.Common.Resources.ClientImages", typeof(ClientImages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap AccRunExport {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AccRunExport", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap AccRunExport1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AccRunExport1", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenATNZ2000 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenATNZ2000", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenATNZ2000Small {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenATNZ2000Small", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutobase {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutobase", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutobaseSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutobaseSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoFleetCapital {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoFleetCapital", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoFleetCapitalSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoFleetCapitalSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutohub {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutohub", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutohubSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutohubSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoInsiders {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoInsiders", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoInsidersSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoInsidersSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoPortal {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoPortal", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoPortalSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoPortalSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoServicePlan {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoServicePlan", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoServicePlanSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoServicePlanSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoSupply {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoSupply", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoSupplySmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoSupplySmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutosure {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutosure", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutosureSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutosureSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoterminal {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoterminal", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoterminalSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoterminalSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoTrader {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoTrader", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenAutoTraderSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenAutoTraderSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenBayDriver {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenBayDriver", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenBayDriverSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenBayDriverSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenBetter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenBetter", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenBetterSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenBetterSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenTelvaRex {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenTelvaRex", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDaveyJapan {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDaveyJapan", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDaveyJapanSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDaveyJapanSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDealerbase {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDealerbase", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDealerbaseSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDealerbaseSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDealerzone {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDealerzone", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDealerzoneIcon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDealerzoneIcon", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDealerzoneSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDealerzoneSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDefault {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDefault", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDefaultSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDefaultSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDolphinShipping {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDolphinShipping", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDolphinShippingSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDolphinShippingSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDriven {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDriven", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDrivenSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDrivenSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDriveSouth {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDriveSouth", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDriveSouthSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDriveSouthSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDriveText {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDriveText", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenDriveTextSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenDriveTextSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenEnhanceAuto {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenEnhanceAuto", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenEnhanceAutoSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenEnhanceAutoSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenFacebook {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenFacebook", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenFacebookSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenFacebookSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenFinCentral {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenFinCentral", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenFinCentralSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenFinCentralSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenHeiwaAuto {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenHeiwaAuto", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenHeiwaAutoSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenHeiwaAutoSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenHouGarden {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenHouGarden", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenHouGardenSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenHouGardenSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenHVS {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenHVS", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenHVSSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenHVSSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenIBCJapan {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenIBCJapan", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenIBCJapanSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenIBCJapanSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenILikeThat {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenILikeThat", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenILikeThatSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenILikeThatSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenJanssen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenJanssen", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenJanssenSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenJanssenSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenJustCar {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenJustCar", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenJustCarSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenJustCarSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenKwikz {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenKwikz", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenKwikzSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenKwikzSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMCInsurance {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMCInsurance", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMCInsuranceSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMCInsuranceSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenElbelio {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenElbelio", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenElbelioSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenElbelioSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMotorWeb {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMotorWeb", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMotorWebIcon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMotorWebIcon", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMotorWebSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMotorWebSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMYOB {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMYOB", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMYOBSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMYOBSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMyWebsite {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMyWebsite", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMyWebsite2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMyWebsite2", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMyWebsite2Small {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMyWebsite2Small", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMyWebsite3 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMyWebsite3", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMyWebsite3Small {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMyWebsite3Small", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenMyWebsiteSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenMyWebsiteSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenNeedacar {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenNeedacar", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenNeedacarSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenNeedacarSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenNichiboJapan {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenNichiboJapan", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenNichiboJapanSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenNichiboJapanSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenNikkyoCars {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenNikkyoCars", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenNikkyoCarsSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenNikkyoCarsSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenPowerTrip {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenPowerTrip", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenPowerTripSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenPowerTripSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenProtecta {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenProtecta", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenProtectaSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenProtectaSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenSAM {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenSAM", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenSAMSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenSAMSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenShopless {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenShopless", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenShoplessSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenShoplessSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenObriRio {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenObriRio", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenObriRioSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenObriRioSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenSimplify {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenSimplify", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenSimplifySmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenSimplifySmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenTotal360 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenTotal360", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenTotal360Small {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenTotal360Small", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenPribeLia {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenPribeLia", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenPribeLiaSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenPribeLiaSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenUnixmo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenUnixmo", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenUnixmoSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenUnixmoSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenVX {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenVX", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenVXSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenVXSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenWorldNavi {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenWorldNavi", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenWorldNaviSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenWorldNaviSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenXero {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenXero", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ExtenXeroSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtenXeroSmall", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconActivities {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconActivities", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconApply {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconApply", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconAttachmentUnknown {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconAttachmentUnknown", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconBlank {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconBlank", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconBoat {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconBoat", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconBrowse {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconBrowse", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconCalculator {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconCalculator", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconCancel {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconCancel", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconCaravan {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconCaravan", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconContact {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconContact", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconCopy {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconCopy", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconCurrencyDetail {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconCurrencyDetail", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDelete {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDelete", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSign {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSign", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignCancelledGreyLarge {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignCancelledGreyLarge", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignCancelledLarge {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignCancelledLarge", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignComplete {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignComplete", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignCompleteLarge {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignCompleteLarge", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignError {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignError", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignExpiredGreyLarge {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignExpiredGreyLarge", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignExpiredLarge {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignExpiredLarge", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignNew {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignNew", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignOff {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignOff", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignRevokedGreyLarge {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignRevokedGreyLarge", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignRevokedLarge {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignRevokedLarge", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignWaiting {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignWaiting", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDigSignWaitingLarge {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDigSignWaitingLarge", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDocument {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDocument", resourceCulture)));
            }
        }

        public static System.Drawing.Icon IconDOCX {
            get {
                object obj = ResourceManager.GetObject("IconDOCX", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap IconEdit {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconEdit", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconEmail {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconEmail", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconEnquiry {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconEnquiry", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconError {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconError", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconExport {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconExport", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconExport1On {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconExport1On", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconExport1OnFeatured {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconExport1OnFeatured", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconExport2Part {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconExport2Part", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconExport2PartFeatured {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconExport2PartFeatured", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconExport3Off {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconExport3Off", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconFeedback {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconFeedback", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconFinance {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconFinance", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconFinanceApplication {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconFinanceApplication", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconDorsaFen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconDorsaFen", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconFinanceRemove {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconFinanceRemove", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconFollowUp {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconFollowUp", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconFont {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconFont", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconGoodsVehicle {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconGoodsVehicle", resourceCulture)));
            }
        }

        public static System.Drawing.Icon IconHelp {
            get {
                object obj = ResourceManager.GetObject("IconHelp", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap IconHistory {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconHistory", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconImage", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconImageOff {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconImageOff", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconImageOn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconImageOn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconImageOverlay {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconImageOverlay", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconIncomingEmail {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconIncomingEmail", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconInfo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconInfo", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconInsights {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconInsights", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconIsFeatured {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconIsFeatured", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconIsFeaturedOff {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconIsFeaturedOff", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconIsFeaturedOn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconIsFeaturedOn", resourceCulture)));
            }
        }

        public static System.Drawing.Icon IconJPEG {
            get {
                object obj = ResourceManager.GetObject("IconJPEG", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap IconList {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconList", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconMachine {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconMachine", resourceCulture)));
            }
        }

        public static System.Drawing.Icon IconMC3 {
            get {
                object obj = ResourceManager.GetObject("IconMC3", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap IconMobilePhone {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconMobilePhone", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconMotorcycle {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconMotorcycle", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconMotorhome {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconMotorhome", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNote {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNote", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationAdConnect {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationAdConnect", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationAdConnectWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationAdConnectWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationAdvertising {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationAdvertising", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationAdvertisingWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationAdvertisingWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationAMPD {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationAMPD", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationAMPDWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationAMPDWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationAnnouncement {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationAnnouncement", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationAutoAttendant {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationAutoAttendant", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationAutoAttendantWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationAutoAttendantWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationTelvaRex {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationTelvaRex", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationTelvaRexWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationTelvaRexWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationCarCheck {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationCarCheck", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationCarCheckWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationCarCheckWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationCelebration {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationCelebration", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationDismiss {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationDismiss", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationError {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationError", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationExpand {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationExpand", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationFinCen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationFinCen", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationFinCenInfo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationFinCenInfo", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationFinCenStats {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationFinCenStats", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationFinCenWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationFinCenWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationHelp {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationHelp", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationInfo {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationInfo", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationMoneyOut {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationMoneyOut", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationMoneyOutWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationMoneyOutWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationElbelioDMS {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationElbelioDMS", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationElbelioDMSWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationElbelioDMSWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationNAC {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationNAC", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationNACWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationNACWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationStats {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationStats", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationPribeLia {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationPribeLia", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationPribeLiaWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationPribeLiaWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationVehicle {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationVehicle", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationVehicleWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationVehicleWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationVX {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationVX", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationWebsite {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationWebsite", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationWebsiteWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationWebsiteWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationWorkflow {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationWorkflow", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconNotificationWorkflowWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconNotificationWorkflowWarn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOff {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOff", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOnBehalf {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOnBehalf", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOnBehalfAgreement {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOnBehalfAgreement", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOnBehalfPurchase {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOnBehalfPurchase", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOnBehalfReturn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOnBehalfReturn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOpportLost {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOpportLost", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOpportNeutral {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOpportNeutral", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOpportOpen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOpportOpen", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOpportunity {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOpportunity", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOpportunitySMS {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOpportunitySMS", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOpportWon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOpportWon", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconOutgoingEmail {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconOutgoingEmail", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconPalette {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconPalette", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconPart {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconPart", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconPassengerVehicle {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconPassengerVehicle", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconPause {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconPause", resourceCulture)));
            }
        }

        public static System.Drawing.Icon IconPDF {
            get {
                object obj = ResourceManager.GetObject("IconPDF", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap IconPlay {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconPlay", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconPriceMyTrade {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconPriceMyTrade", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconPrint {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconPrint", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconQuote {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconQuote", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconRefresh {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconRefresh", resourceCulture)));
            }
        }

        public static System.Drawing.Icon IconReminder {
            get {
                object obj = ResourceManager.GetObject("IconReminder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap IconReport {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconReport", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconRequestSignature {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconRequestSignature", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconSale {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconSale", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconSave {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconSave", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconSaveAs {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconSaveAs", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconSearch {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconSearch", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconSellVehicle {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconSellVehicle", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconSettings {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconSettings", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar0 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar0", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar05 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar05", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar05of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar05of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar0of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar0of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar1", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar15 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar15", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar15of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar15of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar1of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar1of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar2", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar25 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar25", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar25of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar25of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar2of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar2of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar3 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar3", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar35 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar35", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar35of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar35of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar3of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar3of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar4 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar4", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar45 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar45", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar45of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar45of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar4of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar4of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar55of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar55of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar5of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar5of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconStar6of6 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconStar6of6", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskTelvaRex {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskTelvaRex", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskCancelled {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskCancelled", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskCompleted {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskCompleted", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskEmail {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskEmail", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskExport {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskExport", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskGeneral {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskGeneral", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskHigh {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskHigh", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskLow {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskLow", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskManager {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskManager", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskMarketing {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskMarketing", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskMarketingError {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskMarketingError", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskMedium {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskMedium", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskPending {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskPending", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskPrinter {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskPrinter", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskScript {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskScript", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskSyncWorkshop {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskSyncWorkshop", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTaskUrgent {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTaskUrgent", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTestDrive {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTestDrive", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconText {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconText", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTextOff {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTextOff", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconTextOn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconTextOn", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconUpdate {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconUpdate", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconVehicleWanted {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconVehicleWanted", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconWarning {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconWarning", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconWarningOff {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconWarningOff", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconWorkflow {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconWorkflow", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconWorkflowError {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconWorkflowError", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconWorkflowOff {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconWorkflowOff", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap IconWorkflowOn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconWorkflowOn", resourceCulture)));
            }
        }

        public static System.Drawing.Icon IconXLSX {
            get {
                object obj = ResourceManager.GetObject("IconXLSX", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge05of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge05of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge0of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge0of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge15of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge15of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge1of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge1of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge25of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge25of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge2of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge2of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge35of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge35of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge3of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge3of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge45of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge45of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge4of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge4of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageTelvaRexBadge5of5 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageTelvaRexBadge5of5", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageCheck {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageCheck", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageDisableBackground {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageDisableBackground", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageForbidden {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageForbidden", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageForbiddenPending {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageForbiddenPending", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageLoading {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageLoading", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap ImageLoadingBackground {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImageLoadingBackground", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap SignatureGoesHere {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SignatureGoesHere", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap StarEmpty {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StarEmpty", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap StarFull {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StarFull", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap StarHalf {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StarHalf", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap VehicleNoImage {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("VehicleNoImage", resourceCulture)));
            }
        }

        public static System.Drawing.Bitmap YourSignatureWillGoHere {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("YourSignatureWillGoHere", resourceCulture)));
            }
        }
    }
}
