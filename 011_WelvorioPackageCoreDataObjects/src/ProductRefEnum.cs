// ReSharper disable InconsistentNaming

namespace Welvorio.Package.Core.DataObjects;

/// <summary>
/// Each value encodes supplier, product type and option as digits. For example 401_123 is 401
/// (Autosure), 1xx (Payment), 2 (Bronze row) and 3 (third term, 36 months). Because the enum maps
/// names to numbers, renumbering a member changes what any stored or sent number resolves to.
/// </summary>
public enum ProductRefEnum
{
    /// <summary>
    /// Zero is the default for an unset field, so it must stay as None.
    /// </summary>
    None = 0,
    /// <summary>
    /// In the 401 block, 0xx is breakdown, 1xx is payment and 2xx is equity. The tens digit picks
    /// the plan and excess row, and the units digit counts terms from 1.
    /// </summary>
    InsSupAutosure_Breakdown_EssentialStandard_12Mth100Excess = 401_001,
    InsSupAutosure_Breakdown_EssentialStandard_24Mth100Excess = 401_002,
    InsSupAutosure_Breakdown_EssentialStandard_36Mth100Excess = 401_003,
    /// <summary>
    /// The 200 excess row starts at 6 months, so the 06Mth term takes units digit 1 and 12Mth takes
    /// 2. The units digit is a position in the row, not a fixed term.
    /// </summary>
    InsSupAutosure_Breakdown_EssentialStandard_06Mth200Excess = 401_011,
    InsSupAutosure_Breakdown_EssentialStandard_12Mth200Excess = 401_012,
    InsSupAutosure_Breakdown_EssentialStandard_24Mth200Excess = 401_013,
    InsSupAutosure_Breakdown_EssentialStandard_36Mth200Excess = 401_014,
    InsSupAutosure_Breakdown_EssentialSpecial_06Mth250Excess = 401_021,
    InsSupAutosure_Breakdown_EssentialSpecial_12Mth250Excess = 401_022,
    InsSupAutosure_Breakdown_EssentialSpecial_24Mth250Excess = 401_023,
    InsSupAutosure_Breakdown_EssentialSpecial_36Mth250Excess = 401_024,
    InsSupAutosure_Breakdown_EssentialEuropean_06Mth350Excess = 401_031,
    InsSupAutosure_Breakdown_EssentialEuropean_12Mth350Excess = 401_032,
    InsSupAutosure_Breakdown_EssentialEuropean_24Mth350Excess = 401_033,
    InsSupAutosure_Breakdown_EssentialEuropean_36Mth350Excess = 401_034,
    InsSupAutosure_Breakdown_EssentialModified_06Mth350Excess = 401_041,
    InsSupAutosure_Breakdown_EssentialModified_12Mth350Excess = 401_042,
    InsSupAutosure_Breakdown_EssentialModified_24Mth350Excess = 401_043,
    InsSupAutosure_Breakdown_EssentialModified_36Mth350Excess = 401_044,
    /// <summary>
    /// Extreme plans have no 6 month term, so their rows start at 12Mth with units digit 1.
    /// </summary>
    InsSupAutosure_Breakdown_ExtremeStandard_12Mth100Excess = 401_051,
    InsSupAutosure_Breakdown_ExtremeStandard_24Mth100Excess = 401_052,
    InsSupAutosure_Breakdown_ExtremeStandard_36Mth100Excess = 401_053,
    InsSupAutosure_Breakdown_ExtremeSpecial_12Mth250Excess = 401_061,
    InsSupAutosure_Breakdown_ExtremeSpecial_24Mth250Excess = 401_062,
    InsSupAutosure_Breakdown_ExtremeSpecial_36Mth250Excess = 401_063,
    InsSupAutosure_Breakdown_ExtremeEuropean_12Mth350Excess = 401_071,
    InsSupAutosure_Breakdown_ExtremeEuropean_24Mth350Excess = 401_072,
    InsSupAutosure_Breakdown_ExtremeEuropean_36Mth350Excess = 401_073,
    /// <summary>
    /// Payment codes count terms 12, 24, 36, 48 and 60 as units digits 1 to 5. For example 401_104
    /// is 48 months.
    /// </summary>
    InsSupAutosure_Payment_LPI_Gold_12Mth = 401_101,
    InsSupAutosure_Payment_LPI_Gold_24Mth = 401_102,
    InsSupAutosure_Payment_LPI_Gold_36Mth = 401_103,
    InsSupAutosure_Payment_LPI_Gold_48Mth = 401_104,
    InsSupAutosure_Payment_LPI_Gold_60Mth = 401_105,
    InsSupAutosure_Payment_LPI_Silver_12Mth = 401_111,
    InsSupAutosure_Payment_LPI_Silver_24Mth = 401_112,
    InsSupAutosure_Payment_LPI_Silver_36Mth = 401_113,
    InsSupAutosure_Payment_LPI_Silver_48Mth = 401_114,
    InsSupAutosure_Payment_LPI_Silver_60Mth = 401_115,
    InsSupAutosure_Payment_LPI_Bronze_12Mth = 401_121,
    InsSupAutosure_Payment_LPI_Bronze_24Mth = 401_122,
    InsSupAutosure_Payment_LPI_Bronze_36Mth = 401_123,
    InsSupAutosure_Payment_LPI_Bronze_48Mth = 401_124,
    InsSupAutosure_Payment_LPI_Bronze_60Mth = 401_125,
    InsSupAutosure_Payment_CCI_Gold_12Mth = 401_131,
    InsSupAutosure_Payment_CCI_Gold_24Mth = 401_132,
    InsSupAutosure_Payment_CCI_Gold_36Mth = 401_133,
    InsSupAutosure_Payment_CCI_Gold_48Mth = 401_134,
    InsSupAutosure_Payment_CCI_Gold_60Mth = 401_135,
    InsSupAutosure_Payment_CCI_Silver_12Mth = 401_141,
    InsSupAutosure_Payment_CCI_Silver_24Mth = 401_142,
    InsSupAutosure_Payment_CCI_Silver_36Mth = 401_143,
    InsSupAutosure_Payment_CCI_Silver_48Mth = 401_144,
    InsSupAutosure_Payment_CCI_Silver_60Mth = 401_145,
    InsSupAutosure_Payment_CCI_Bronze_12Mth = 401_151,
    InsSupAutosure_Payment_CCI_Bronze_24Mth = 401_152,
    InsSupAutosure_Payment_CCI_Bronze_36Mth = 401_153,
    InsSupAutosure_Payment_CCI_Bronze_48Mth = 401_154,
    InsSupAutosure_Payment_CCI_Bronze_60Mth = 401_155,
    InsSupAutosure_Payment_PPI_SelfEmployedCover_12Mth = 401_161,
    InsSupAutosure_Payment_PPI_SelfEmployedCover_24Mth = 401_162,
    InsSupAutosure_Payment_PPI_SelfEmployedCover_36Mth = 401_163,
    InsSupAutosure_Payment_PPI_SelfEmployedCover_48Mth = 401_164,
    InsSupAutosure_Payment_PPI_SelfEmployedCover_60Mth = 401_165,
    InsSupAutosure_Payment_PPI_SalaryEarnerCover_12Mth = 401_171,
    InsSupAutosure_Payment_PPI_SalaryEarnerCover_24Mth = 401_172,
    InsSupAutosure_Payment_PPI_SalaryEarnerCover_36Mth = 401_173,
    InsSupAutosure_Payment_PPI_SalaryEarnerCover_48Mth = 401_174,
    InsSupAutosure_Payment_PPI_SalaryEarnerCover_60Mth = 401_175,
    InsSupAutosure_Payment_PPI_BeneficiaryCover_12Mth = 401_181,
    InsSupAutosure_Payment_PPI_BeneficiaryCover_24Mth = 401_182,
    InsSupAutosure_Payment_PPI_BeneficiaryCover_36Mth = 401_183,
    InsSupAutosure_Payment_PPI_BeneficiaryCover_48Mth = 401_184,
    InsSupAutosure_Payment_PPI_BeneficiaryCover_60Mth = 401_185,
    /// <summary>
    /// Equity codes use the units digit as the category number.
    /// </summary>
    InsSupAutosure_Equity_Category1 = 401_201,
    InsSupAutosure_Equity_Category2 = 401_202,
    InsSupAutosure_Equity_Category3 = 401_203,
    InsSupAutosure_Equity_Category4 = 401_204,
    /// <summary>
    /// The 402 block keeps the same breakdown, payment and equity split as the 401 block. Each
    /// category and excess pair takes its own tens row.
    /// </summary>
    InsSupProtecta_Breakdown_Category1_12Mth150Excess = 402_001,
    InsSupProtecta_Breakdown_Category1_24Mth150Excess = 402_002,
    InsSupProtecta_Breakdown_Category1_36Mth150Excess = 402_003,
    InsSupProtecta_Breakdown_Category2_06Mth295Excess = 402_011,
    InsSupProtecta_Breakdown_Category2_12Mth295Excess = 402_012,
    InsSupProtecta_Breakdown_Category2_24Mth295Excess = 402_013,
    InsSupProtecta_Breakdown_Category2_36Mth295Excess = 402_014,
    InsSupProtecta_Breakdown_Category2_06Mth395Excess = 402_021,
    InsSupProtecta_Breakdown_Category2_12Mth395Excess = 402_022,
    InsSupProtecta_Breakdown_Category2_24Mth395Excess = 402_023,
    InsSupProtecta_Breakdown_Category2_36Mth395Excess = 402_024,
    InsSupProtecta_Breakdown_Category3_06Mth350Excess = 402_031,
    InsSupProtecta_Breakdown_Category3_12Mth350Excess = 402_032,
    InsSupProtecta_Breakdown_Category3_24Mth350Excess = 402_033,
    InsSupProtecta_Breakdown_Category3_36Mth350Excess = 402_034,
    InsSupProtecta_Breakdown_Category3_06Mth450Excess = 402_041,
    InsSupProtecta_Breakdown_Category3_12Mth450Excess = 402_042,
    InsSupProtecta_Breakdown_Category3_24Mth450Excess = 402_043,
    InsSupProtecta_Breakdown_Category3_36Mth450Excess = 402_044,
    InsSupProtecta_Breakdown_Category4_06Mth395Excess = 402_051,
    InsSupProtecta_Breakdown_Category4_12Mth395Excess = 402_052,
    InsSupProtecta_Breakdown_Category4_24Mth395Excess = 402_053,
    InsSupProtecta_Breakdown_Category4_36Mth395Excess = 402_054,
    InsSupProtecta_Breakdown_Category4_06Mth495Excess = 402_061,
    InsSupProtecta_Breakdown_Category4_12Mth495Excess = 402_062,
    InsSupProtecta_Breakdown_Category4_24Mth495Excess = 402_063,
    InsSupProtecta_Breakdown_Category4_36Mth495Excess = 402_064,
    InsSupProtecta_Payment_Category1_12Mth = 402_101,
    InsSupProtecta_Payment_Category1_24Mth = 402_102,
    InsSupProtecta_Payment_Category1_36Mth = 402_103,
    InsSupProtecta_Payment_Category1_48Mth = 402_104,
    InsSupProtecta_Payment_Category1_60Mth = 402_105,
    InsSupProtecta_Payment_Category2_12Mth = 402_111,
    InsSupProtecta_Payment_Category2_24Mth = 402_112,
    InsSupProtecta_Payment_Category2_36Mth = 402_113,
    InsSupProtecta_Payment_Category2_48Mth = 402_114,
    InsSupProtecta_Payment_Category2_60Mth = 402_115,
    InsSupProtecta_Payment_Category3_12Mth = 402_121,
    InsSupProtecta_Payment_Category3_24Mth = 402_122,
    InsSupProtecta_Payment_Category3_36Mth = 402_123,
    InsSupProtecta_Payment_Category3_48Mth = 402_124,
    InsSupProtecta_Payment_Category3_60Mth = 402_125,
    InsSupProtecta_Equity_Category1 = 402_201,
    InsSupProtecta_Equity_Category2 = 402_202,
    InsSupProtecta_Equity_Category3 = 402_203,
    /// <summary>
    /// Component rows in the 403 block use tens digits 0, 1 and 2 with a single 12 month term.
    /// </summary>
    InsSupJanssen_Breakdown_ComponentStandard_12Mth = 403_001,
    InsSupJanssen_Breakdown_ComponentEuropean_12Mth = 403_011,
    InsSupJanssen_Breakdown_ComponentDiesel_12Mth = 403_021,
    /// <summary>
    /// Premium rows place the 100 excess on units 1 to 3 and the 250 excess on units 6 to 8 within
    /// the same tens row. For example 403_047 is Standard, 24 months, 250 excess.
    /// </summary>
    InsSupJanssen_Breakdown_PremiumStandard_12Mth100Excess = 403_041,
    InsSupJanssen_Breakdown_PremiumStandard_24Mth100Excess = 403_042,
    InsSupJanssen_Breakdown_PremiumStandard_36Mth100Excess = 403_043,
    InsSupJanssen_Breakdown_PremiumStandard_12Mth250Excess = 403_046,
    InsSupJanssen_Breakdown_PremiumStandard_24Mth250Excess = 403_047,
    InsSupJanssen_Breakdown_PremiumStandard_36Mth250Excess = 403_048,
    InsSupJanssen_Breakdown_PremiumEuropean_12Mth100Excess = 403_051,
    InsSupJanssen_Breakdown_PremiumEuropean_24Mth100Excess = 403_052,
    InsSupJanssen_Breakdown_PremiumEuropean_36Mth100Excess = 403_053,
    InsSupJanssen_Breakdown_PremiumEuropean_12Mth250Excess = 403_056,
    InsSupJanssen_Breakdown_PremiumEuropean_24Mth250Excess = 403_057,
    InsSupJanssen_Breakdown_PremiumEuropean_36Mth250Excess = 403_058,
    InsSupJanssen_Breakdown_PremiumDiesel_12Mth100Excess = 403_061,
    InsSupJanssen_Breakdown_PremiumDiesel_24Mth100Excess = 403_062,
    InsSupJanssen_Breakdown_PremiumDiesel_36Mth100Excess = 403_063,
    InsSupJanssen_Breakdown_PremiumDiesel_12Mth250Excess = 403_066,
    InsSupJanssen_Breakdown_PremiumDiesel_24Mth250Excess = 403_067,
    InsSupJanssen_Breakdown_PremiumDiesel_36Mth250Excess = 403_068,
    /// <summary>
    /// The 2Year and 3Year plans differ in the tens digit, not the units digit.
    /// </summary>
    ServicePlanSupPitStop_AutoServicePlan_2Year = 404_001,
    ServicePlanSupPitStop_AutoServicePlan_3Year = 404_011,
    /// <summary>
    /// This value sits in the 405 range that the Elbelio members below also use. Any new 405
    /// code must avoid 405_011.
    /// </summary>
    ServicePlanSupPitStop_SignaturePlan_3Year = 405_011,
    //
    // Elbelio
    //
    InsSupElbelio_Autosure_Breakdown = 405_001
   ,InsSupElbelio_Protecta_Breakdown = 405_002
   ,InsSupElbelio_Mainstream_Breakdown = 405_003
   ,InsSupElbelio_Quest_Breakdown = 405_004
   ,InsSupElbelio_AutosureV2_Breakdown = 405_005
   ,InsSupElbelio_Autosure_Lifestyle = 405_061
   ,InsSupElbelio_Protecta_Lifestyle = 405_062
   ,InsSupElbelio_Mainstream_Lifestyle = 405_063
   ,InsSupElbelio_Quest_Lifestyle = 405_064
   ,InsSupElbelio_AutosureV2_Lifestyle = 405_065
   ,InsSupElbelio_Autosure_Payment = 405_101
   ,InsSupElbelio_Protecta_Payment = 405_102
   ,InsSupElbelio_Mainstream_Payment = 405_103
   ,InsSupElbelio_Quest_Payment = 405_104
   ,InsSupElbelio_AutosureV2_Payment = 405_105
   ,InsSupElbelio_Autosure_Equity = 405_201
   ,InsSupElbelio_Protecta_Equity = 405_202
   ,InsSupElbelio_Mainstream_Equity = 405_203
   ,InsSupElbelio_Quest_Equity = 405_204
   ,InsSupElbelio_AutosureV2_Equity = 405_205
   ,InsSupElbelio_Protecta_VehicleInsurance = 405_302
   ,InsSupElbelio_Quest_VehicleInsurance = 405_303,
   // Members that the business rules (010) name.
   AccessoriesDealer,
   AccessoryPackDefault,
   AddOnsPackDefault,
   AddedOns,
   AutoCoverMechanicalBreakdown,
   AutoOneMechanicalBreakdown,
   AutoPrestigeMechanicalBreakdown,
   AutoSecureMechanicalBreakdown,
   BuyBack,
   ChangeOver,
   ChangedIndemnityPolicyVariation,
   ComprehensiveInsurance,
   EvoXcessInsurance,
   ExtendedWarranty,
   ExtendedWarrantyPackDefault,
   FinanceBalloon,
   FinanceDealerFinanced,
   FinanceDeferredPeriod,
   FinanceLease,
   FinanceLoan,
   FinanceQuote_HSBCOtherDeposit,
   GapInsurance,
   InsuranceIncidentReport_Autosure,
   InsuranceIncidentReport_AutosureV2,
   InsuranceIncidentReport_Mainstream,
   InsuranceIncidentReport_Protecta,
   InsuranceIncidentReport_Quest,
   InsuranceLicensingQuote_Autosure,
   InsuranceLicensingQuote_AutosureV2,
   InsuranceLicensingQuote_Mainstream,
   InsuranceLicensingQuote_Protecta,
   InsuranceLicensingQuote_Quest,
   InsuranceLicensingRenewal_Autosure,
   InsuranceLicensingRenewal_AutosureV2,
   InsuranceLicensingRenewal_Mainstream,
   InsuranceLicensingRenewal_Protecta,
   InsuranceLicensingRenewal_Quest,
   InsuranceQuote_Autosure,
   InsuranceQuote_AutosureV2,
   InsuranceQuote_Mainstream,
   InsuranceQuote_Protecta,
   InsuranceQuote_Quest,
   InsuranceQuote_QuestInsuranceMVI,
   InterAutosureCSC,
   InterAutosureGAP,
   InterAutosureInsurance,
   InterAutosurePPI,
   InterAutosureV2CSC,
   InterAutosureV2GAP,
   InterAutosureV2Insurance,
   InterAutosureV2PPI,
   InterMainstreamCSC,
   InterMainstreamGAP,
   InterMainstreamInsurance,
   InterMainstreamPPI,
   InterProtectaCSC,
   InterProtectaGAP,
   InterProtectaInsurance,
   InterProtectaMSI,
   InterProtectaPPI,
   InterQuestCSC,
   InterQuestGAP,
   InterQuestMSI,
   InterQuestPPI,
   MechanicalBreakdownInsurance,
   NotDefined,
   PaymentProtectionInsurance,
   PreInstalledOptions,
   PreInstalledPackDefault,
   PurchasePrice,
   PurchasePricePackDefault,
   QuoteTokenTyre,
   AdvantageTyre,
   AdvantageTyreNz,
   BronzeTyre,
   BronzeTyreNz,
   ChequeSales,
   ChequeSalesGst,
   ClassicCrossCover,
   ClassicGap,
   DrivewiseCrossCover,
   DrivewiseCrossCoverNz,
   DrivewiseGap,
   DrivewiseGapNz,
   DrivewiseTyre,
   DrivewiseTyreNz,
   ExecutiveTyre,
   ExecutiveTyreNz,
   GoldTyre,
   GoldTyreNz,
   OptionalSales,
   PlatinumCrossCover,
   PlatinumGap,
   PortfolioCreditCrossCover,
   PortfolioCreditGap,
   WarrantyDrivewise,
   WarrantyDrivewiseNz,
   ExtWarrLong,
   ExtWarrMedium,
   ExtWarrPremium,
   ExtWarrShort,
   ExtWarrStandard,
   FinLoanBalloon,
   FinLoanBalloonHarley,
   FinLoanBalloonSpecial,
   FinLoanClean,
   FinLoanStandard,
   InsuranceCommercial,
   InsuranceConsumer,
   InsuranceHire,
   InsurancePACC,
   InsuranceSA,
   OptionsMultimediaSeat,
   OptionsPaintSealant,
   OptionsPaymentProtNCB,
   OptionsTyre,
   OptionsWinscreenWindscreen,
   PORS,
   WarrantyBumper,
   WarrantyEngine,
   FinancialLoss,
   LifeProtection,
   dzBumperToBumper01,
   dzBumperToBumper02,
   dzBumperToBumper03,
   dzBumperToBumper04,
   dzBumperToBumper05,
   dzGap1,
   dzGap2,
   dzMaintenance,
   dzMaintenance2,
   dzMvi2,
   dzMvi3,
   dzPreferred01,
   dzPreferred02,
   dzPreferred03,
   dzPreferred04,
   dzPreferred05,
   dzRTIGap3,
   dzServiceContract10,
   dzServiceContract5,
   dzTyreAndRim1,
   // Members that the sale views (012) name.
   F_I_F_I_N_I,
   IN_C_C_O_S_CO,
   IN_F_F_I_N_I,
   IN_C_C_P_O_R,
   IN_C_C_P_O_R_FW,
   IN_C_C_P_O_R_FWL,
   IN_C_C_P_O_R_SW,
   IN_C_C_P_O_R_WL,
   IN_M_M_GAP,
   IN_M_M_GAP_23,
   IN_M_M_GAP_36,
   IN_M_M_GAP_47,
   IN_M_M_GAP_59,
   IN_M_M_MECH,
   IN_M_M_MECH_24,
   IN_M_M_MECH_36,
   IN_M_M_MECH_48,
   IN_M_M_MECH_60,
   IN_M_M_WHEEL,
   IN_M_M_WHEEL_24,
   IN_M_M_WHEEL_36,
   IN_M_M_WHEEL_48,
   IN_M_M_WHEEL_60,
   IN_M_M_RIM_RR,
   IN_M_M_RTIM_RR
}
