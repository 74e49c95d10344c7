namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Resource string holder for the desktop's administration wizards; each text holds what its callers show, and
	/// the captions that the list steps also compare as command names, which return their own name.
	/// </summary>
	public static class MC3DesktopResources
	{
		public static class Common
		{
			public static string GLOBAL_ADD { get { return "GLOBAL_ADD"; } }
			public static string GLOBAL_CLOSE { get { return "Close"; } }
			public static string GLOBAL_DELETE { get { return "GLOBAL_DELETE"; } }
			public static string GLOBAL_EDIT { get { return "GLOBAL_EDIT"; } }
			public static string GLOBAL_FINISH { get { return "Finish"; } }
			public static string GLOBAL_WARNING_TITLE { get { return "Warning"; } }
		}

		public static class Administration
		{
			public static class TyreCondition
			{
				public static class EditTyreConditionDialog
				{
					public static string AppFormCaption { get { return "Tyre condition"; } }
				}

				public static class WizardStepTyreConditionEdit
				{
					public static string AppWizardStepTitle { get { return "Tyre condition"; } }
				}

				public static class WizardStepTyreConditionList
				{
					public static string AppMessageDelete { get { return "Delete the tyre condition {0}?"; } }
					public static string AppWizardStepTitle { get { return "Tyre conditions"; } }
				}
			}

			public static class WheelComposition
			{
				public static class WizardStepWheelCompositionEdit
				{
					public static string AppWizardStepTitle { get { return "Wheel composition"; } }
				}

				public static class WizardStepWheelCompositionList
				{
					public static string AppMessageDelete { get { return "Delete the wheel composition {0}?"; } }
					public static string AppWizardStepTitle { get { return "Wheel compositions"; } }
				}
			}
		}
	}
}
