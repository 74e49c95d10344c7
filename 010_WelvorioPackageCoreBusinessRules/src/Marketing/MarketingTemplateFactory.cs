/*
 * Keeps a map from each TaskType to a class in the executing assembly that implements
 * IMarketingTemplateType. The single instance from Factory fills the map once, by reflection, in
 * its constructor. GetMarketingTaskItemTemplate then creates the mapped class, passing the
 * caller's user session to its constructor, or returns null when no class is mapped to that task
 * type.
 */
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.BusinessRules.Marketing;
using GarveRo.Core.BusinessRules;
using System;
using System.Collections;
using System.Reflection;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Marketing
{
	public class MarketingTemplateFactory
	{
		private static MarketingTemplateFactory _Factory;
		Hashtable _Templates = new Hashtable();

		private MarketingTemplateFactory()
		{
			Inialized();
		}

		internal static MarketingTemplateFactory Factory
		{
			get
			{
				if (_Factory == null)
				{
					_Factory = new MarketingTemplateFactory();
				}
				return _Factory;
			}
		}

		internal IMarketingTemplateType GetMarketingTaskItemTemplate(TaskType templateType, BRBase brBase)
		{
			IMarketingTemplateType marketingTaskItemTemplate = null;
			if (_Templates.ContainsKey(templateType))
			{
				var t = (Type)_Templates[templateType];
				marketingTaskItemTemplate = Activator.CreateInstance(t, brBase.CurrentUserSession) as IMarketingTemplateType;
			}

			return marketingTaskItemTemplate;
		}

		internal void Inialized()
		{
			var assembly = Assembly.GetExecutingAssembly();
			var assemblyTypes = assembly.GetTypes();
			foreach (var assemblyType in assemblyTypes)
			{
				if ((assemblyType.IsClass) && (!assemblyType.IsInterface))
				{
					var i = assemblyType.GetInterface(nameof(IMarketingTemplateType));
					if (i != null)
					{
						// Each implementing class must expose a public static TaskType property
						// whose value becomes its key. If two classes report the same value, the
						// one found later in the scan replaces the earlier one.
						var taskType = (TaskType)assemblyType.GetProperty(nameof(TaskType), BindingFlags.Static | BindingFlags.Public).GetValue(null, null);
						_Templates[taskType] = assemblyType;
					}
				}
			}
		}
	}
}
