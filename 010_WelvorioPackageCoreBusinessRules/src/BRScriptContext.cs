/*
 * Runs caller-supplied C# source as scripts against business objects. Each Execute method compiles
 * the source into an in-memory assembly with CodeDom, finds the first compiled type that derives
 * from the matching ScriptBase<T>, creates it and calls RunScript with this context and the input
 * object. Scripts reach data through the lazily created helper properties, which all share this
 * context's user session and connection adapter. Custom scripts are first looked up by reference
 * or id in an external lookup collection, and their source is read from the entry's Comment.
 * Compile errors and assemblies without a suitable type raise BusinessRulesException, while
 * unknown custom script keys raise ValidationException.
 */
using System;
using System.Collections;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.CSharp;

using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// BRBase supplies CurrentUserSession, CurrentConnectionAdapter, CacheMode and OperatingMode,
    /// which every helper below is built from.
    /// </summary>
    public class BRScriptContext : BRBase
    {
        #region Members
        /// <summary>
        /// Stays null until CurrentDAScriptContext is first read, then is reused for the rest of
        /// this object's life.
        /// </summary>
        private DAScriptContext m_daScriptContext;
        /// <summary>
        /// Each helper field is null until its Current property is first read, so a script that
        /// never touches, say, accounting never creates a BRAccounting.
        /// </summary>
        private BREnvironment m_brEnvironment;
        private BRCompany m_brCompany;
        private BRVehicle m_brVehicle;
        private BRTrade m_brTrade;
        private BRAccounting m_brAccounting;
        private BRWorkflow m_brWorkflow;
        private BRReportContext m_brReportContext;
        private BRPart m_brPart;
        private BRDealerzone m_brDealerzone;
        #endregion

        #region Constructor
        /// <summary>
        /// The cast to IConnectionAdapter picks the two-argument overload, so this constructor just
        /// forwards a null adapter to BRBase.
        /// </summary>
        public BRScriptContext(UserSessionContextBase userSession)
            :this(userSession, (IConnectionAdapter)null)
        {
        }

        public BRScriptContext(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession,  connectionAdapter)
        {
        }
        #endregion

        #region Properties
        public DAScriptContext CurrentDAScriptContext
        {
            get
            {
                if(m_daScriptContext == null)
                {
                    // Creating the data access context reads the general configuration through
                    // CurrentBREnvironment, so the first access also creates the environment
                    // helper. The base time zone is passed in once here, so the cached object
                    // keeps it.
                    m_daScriptContext = new DAScriptContext(CurrentUserSession, CurrentConnectionAdapter, CurrentBREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
                }
                return m_daScriptContext;
            }
        }

        public BREnvironment CurrentBREnvironment
        {
            get
            {
                if (m_brEnvironment == null)
                {
                    m_brEnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
                    // The modes are copied only when the helper is created. Changing CacheMode or
                    // OperatingMode on this context afterwards does not update helpers that
                    // already exist, and the same holds for every property below.
                    m_brEnvironment.CacheMode = CacheMode;
                    m_brEnvironment.OperatingMode = OperatingMode;
                }

                return m_brEnvironment;
            }
        }

        public BRCompany CurrentBRCompany
        {
            get
            {
                if (m_brCompany == null)
                {
                    m_brCompany = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
                    m_brCompany.CacheMode = CacheMode;
                    m_brCompany.OperatingMode = OperatingMode;
                }

                return m_brCompany;
            }
        }

        public BRVehicle CurrentBRVehicle
        {
            get
            {
                if (m_brVehicle == null)
                {
                    m_brVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
                    m_brVehicle.CacheMode = CacheMode;
                    m_brVehicle.OperatingMode = OperatingMode;
                }

                return m_brVehicle;
            }
        }

        public BRTrade CurrentBRTrade
        {
            get
            {
                if (m_brTrade == null)
                {
                    m_brTrade = new BRTrade(CurrentUserSession, CurrentConnectionAdapter);
                    m_brTrade.CacheMode = CacheMode;
                    m_brTrade.OperatingMode = OperatingMode;
                }

                return m_brTrade;
            }
        }

        public BRAccounting CurrentBRAccounting
        {
            get
            {
                if (m_brAccounting == null)
                {
                    m_brAccounting = new BRAccounting(CurrentUserSession, CurrentConnectionAdapter);
                    m_brAccounting.CacheMode = CacheMode;
                    m_brAccounting.OperatingMode = OperatingMode;
                }

                return m_brAccounting;
            }
        }

        public BRWorkflow CurrentBRWorkflow
        {
            get
            {
                if (m_brWorkflow == null)
                {
                    m_brWorkflow = new BRWorkflow(CurrentUserSession, CurrentConnectionAdapter);
                    m_brWorkflow.CacheMode = CacheMode;
                    m_brWorkflow.OperatingMode = OperatingMode;
                }

                return m_brWorkflow;
            }
        }

        public BRReportContext CurrentBRReportContext
        {
            get
            {
                if (m_brReportContext == null)
                {
                    m_brReportContext = new BRReportContext(CurrentUserSession, CurrentConnectionAdapter);
                    m_brReportContext.CacheMode = CacheMode;
                    m_brReportContext.OperatingMode = OperatingMode;
                }

                return m_brReportContext;
            }
        }

        public BRPart CurrentBRPart
        {
            get
            {
                if (m_brPart == null)
                {
                    m_brPart = new BRPart(CurrentUserSession, CurrentConnectionAdapter);
                    m_brPart.CacheMode = CacheMode;
                    m_brPart.OperatingMode = OperatingMode;
                }

                return m_brPart;
            }
        }

        public BRDealerzone CurrentBRDealerzone
        {
            get
            {
                if (m_brDealerzone == null)
                {
                    m_brDealerzone = new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter);
                    m_brDealerzone.CacheMode = CacheMode;
                    m_brDealerzone.OperatingMode = OperatingMode;
                }

                return m_brDealerzone;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The script source is the task plan's CustomField1, so both task and task.TaskPlan must
        /// be non-null or a NullReferenceException is thrown before any compilation.
        /// </summary>
        public void ExecuteScript(DOTask task)
        {
            DoExecuteScript(task.TaskPlan.CustomField1, task);
        }

        private void DoExecuteScript(string script, DOTask task)
        {
            // Nothing is cached between calls, so running the same script twice compiles it twice
            // and loads two separate assemblies.
            Assembly scriptAssembly = CreateScriptAssembly(script);

            // The cast cannot fail on a returned object, because CreateScriptRunner only
            // instantiates a type assignable to the type requested here.
            ScriptBase<DOTask> scriptRunner = (ScriptBase<DOTask>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<DOTask>));
            scriptRunner.RunScript(this, task);
        }

        /// <summary>
        /// The collection is passed as a reference, so any items the script adds, removes or
        /// changes are visible to the caller after this returns.
        /// </summary>
        public void ExecuteAccScriptPostSelectItemsPendingExport(string script, DOBaseCollection accItems)
        {
            Assembly scriptAssembly = CreateScriptAssembly(script);

            ScriptBase<DOBaseCollection> scriptRunner = (ScriptBase<DOBaseCollection>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<DOBaseCollection>));
            scriptRunner.RunScript(this, accItems);
        }

        public void ExecuteExportScriptPostSelectVehiclesPendingExport(string script, DOBaseCollection vehicles)
        {
            Assembly scriptAssembly = CreateScriptAssembly(script);

            ScriptBase<DOBaseCollection> scriptRunner = (ScriptBase<DOBaseCollection>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<DOBaseCollection>));
            scriptRunner.RunScript(this, vehicles);
        }

        /// <summary>
        /// Every event method repeats the same compile, locate and run steps, and only the
        /// ScriptBase type argument and the object handed to RunScript differ. A script written for
        /// one event will not be found by another, because its base type will not match.
        /// </summary>
        public void ExecuteEventScriptOnContact(string script, DOContactBase contact)
        {
            Assembly scriptAssembly = CreateScriptAssembly(script);

            ScriptBase<DOContactBase> scriptRunner = (ScriptBase<DOContactBase>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<DOContactBase>));
            scriptRunner.RunScript(this, contact);
        }

        public void ExecuteEventScriptOnVehicle(string script, DOVehicle vehicle)
        {
            Assembly scriptAssembly = CreateScriptAssembly(script);

            ScriptBase<DOVehicle> scriptRunner = (ScriptBase<DOVehicle>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<DOVehicle>));
            scriptRunner.RunScript(this, vehicle);
        }

        public void ExecuteEventScriptOnSale(string script, DOSale sale)
        {
            Assembly scriptAssembly = CreateScriptAssembly(script);

            ScriptBase<DOSale> scriptRunner = (ScriptBase<DOSale>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<DOSale>));
            scriptRunner.RunScript(this, sale);
        }

        public void ExecuteEventScriptOnSaleVehicle(string script, DOSaleVehicle saleVehicle)
        {
            Assembly scriptAssembly = CreateScriptAssembly(script);

            ScriptBase<DOSaleVehicle> scriptRunner = (ScriptBase<DOSaleVehicle>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<DOSaleVehicle>));
            scriptRunner.RunScript(this, saleVehicle);
        }

        public void ExecuteEventScriptOnOpportunity(string script, DOOpportunity opportunity)
        {
            Assembly scriptAssembly = CreateScriptAssembly(script);

            ScriptBase<DOOpportunity> scriptRunner = (ScriptBase<DOOpportunity>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<DOOpportunity>));
            scriptRunner.RunScript(this, opportunity);
        }

        public void ExecuteEventScriptOnOpportunityActivity(string script, DOOpportunityActivity opportunityActivity)
        {
            Assembly scriptAssembly = CreateScriptAssembly(script);

            ScriptBase<DOOpportunityActivity> scriptRunner = (ScriptBase<DOOpportunityActivity>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<DOOpportunityActivity>));
            scriptRunner.RunScript(this, opportunityActivity);
        }

        public void ExecuteCustomScript(string customScriptReference, SortedList inputOutput)
        {
            // The search uses VehicleClass.None and Guid.Empty over the MLXCustomScripts
            // collection. The reference is compared case-insensitively with invariant culture, so
            // "Calc" and "CALC" match the same entry, and if references repeat, the first item
            // returned wins. A null reference argument matches nothing and ends in the
            // ValidationException below.
            DOLookupExternal customScript = CurrentBREnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.MLXCustomScripts, Guid.Empty, false).GetFirstItem<DOLookupExternal>(l => l.Reference.Equals(customScriptReference, StringComparison.InvariantCultureIgnoreCase));

            if(customScript == null)
            {
                throw new ValidationException(string.Format(Resources.Exceptions.MSG_EXCEPTION_CUSTOM_SCRIPT_REFERENCE_INVALID_FORMAT, customScriptReference));
            }

            ExecuteCustomScript(customScript, inputOutput);
        }

        public void ExecuteCustomScript(Guid customScriptId, SortedList inputOutput)
        {
            // Same lookup as the reference overload, but matched by exact Guid equality, so
            // Guid.Empty only matches an entry whose id is Guid.Empty.
            DOLookupExternal customScript = CurrentBREnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.MLXCustomScripts, Guid.Empty, false).GetFirstItem<DOLookupExternal>(l => l.LookupExternalId.Equals(customScriptId));

            if (customScript == null)
            {
                throw new ValidationException(string.Format(Resources.Exceptions.MSG_EXCEPTION_CUSTOM_SCRIPT_REFERENCE_INVALID_FORMAT, customScriptId));
            }

            ExecuteCustomScript(customScript, inputOutput);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Both public overloads converge here once an entry is found. The entry's Comment field
        /// holds the script source.
        /// </summary>
        private void ExecuteCustomScript(DOLookupExternal customScript, SortedList inputOutput)
        {
            DoExecuteCustomScript(customScript.Comment, inputOutput);
        }

        private void DoExecuteCustomScript(string script, SortedList inputOutput)
        {
            Assembly scriptAssembly = CreateScriptAssembly(script);

            // The same SortedList is both input and output. The script reads its arguments from it
            // and writes results back into it for the caller to read after RunScript returns.
            ScriptBase<SortedList> scriptRunner = (ScriptBase<SortedList>)CreateScriptRunner(scriptAssembly, typeof(ScriptBase<SortedList>));
            scriptRunner.RunScript(this, inputOutput);
        }

        /// <summary>
        /// Builds the reference list for a script. Framework assemblies come from the runtime
        /// directory, and Welvorio assemblies come from the folder this assembly was loaded from,
        /// so those DLLs must be deployed next to it.
        /// </summary>
        private Assembly CreateScriptAssembly(string script)
        {
            // Reference the assembly that this class is running in
            string currentAssemblyPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;

            // Get the assembly's directory
            string currentPath = new FileInfo(currentAssemblyPath).Directory.FullName;

            // Get the .net runtime directory.
            string runtimeDirectory = RuntimeEnvironment.GetRuntimeDirectory();

            // Reference assemblies that are in GAC, these can be the fully qualified name. e.g System.Web, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=B03F5F7F11D50A3A, processorArchitecture=MSIL. 
            string[] gacReference =
            {
                Path.Combine(runtimeDirectory, "mscorlib.dll"),
                Path.Combine(runtimeDirectory, "System.dll"),
                Path.Combine(runtimeDirectory, "System.Core.dll"),
                Path.Combine(runtimeDirectory, "System.Data.dll"),
                Path.Combine(runtimeDirectory, "System.Drawing.dll"),
                Path.Combine(runtimeDirectory, "System.Net.dll"),
                Path.Combine(runtimeDirectory, "System.Web.dll"),
                Path.Combine(currentPath, "GarveRo.Core.BusinessRules.dll"),
                Path.Combine(currentPath, "GarveRo.Core.Common.dll"),
                Path.Combine(currentPath, "GarveRo.Core.DataAccess.dll"),
                Path.Combine(currentPath, "GarveRo.Core.DataObjects.dll"),
                Path.Combine(currentPath, "GarveRo.Core.Scheduling.dll"),
                Path.Combine(currentPath, "Welvorio.Package.Core.BusinessRules.dll"),
                Path.Combine(currentPath, "Welvorio.Package.Core.DataAccess.dll"),
                Path.Combine(currentPath, "Welvorio.Package.Core.DataObjects.dll"),
                Path.Combine(currentPath, "Welvorio.Utilities.Common.dll"),
            };

            // Compile a source
            Assembly createdAssembly = CompileSourceCodeDom(script, gacReference);

            // The reference list is passed to the compiler as-is. If any listed DLL is not present
            // at its path, the compiler reports an error and CompileSourceCodeDom turns it into a
            // BusinessRulesException before any script code runs.
            return createdAssembly;
        }

        private CodeDomProvider GetCodeDomProvider()
        {
            return new CSharpCodeProvider();
        }

        /// <summary>
        /// Compile C# code string using CodeDom
        /// </summary>
        /// <param name="references">References of assemblies. The ReferencedAssemblies assemblies should be in the same folder as the executing assembly (e.g If the solution is a asp.net web application,then the assemblies should be in the bin folder),
        /// or in the GAC, or it should be in the system's directory or .net runtime directory. </param>
        private Assembly CompileSourceCodeDom(String sourceCode, String[] references)
        {
            // A new provider is created per compilation and disposed in the finally block below,
            // so no compiler instance is shared between calls.
            var csc = GetCodeDomProvider();
            var objCompilerParameters = new CompilerParameters();
            // No assembly file is written; the result is loaded straight into the current
            // AppDomain. On .NET Framework such assemblies cannot be unloaded individually, so
            // each compiled script stays loaded for the life of the domain.
            objCompilerParameters.GenerateInMemory = true;
            objCompilerParameters.ReferencedAssemblies.AddRange(references);

            var binPath = AppDomain.CurrentDomain.BaseDirectory;
            // Removes one trailing separator before the path is quoted. For example, "C:\app\bin\"
            // becomes "C:\app\bin", so the option reads /lib:"C:\app\bin" rather than ending in
            // \", which command-line parsing treats as an escaped quote.
            if (binPath.EndsWith(@"\") || binPath.EndsWith(@"/"))
            {
                binPath = binPath.Substring(0, binPath.Length - 1);
            }
            // /lib adds the application base directory to the folders the compiler searches when
            // resolving referenced assemblies.
            objCompilerParameters.CompilerOptions = string.Format(@"/lib:""{0}""", binPath); 

            // Invoke compilation of the source file.
            CompilerResults cr;
            // The finally block disposes the provider even when CompileAssemblyFromSource throws.
            // The results object is already assigned by then and stays readable afterwards.
            try
            {
                cr = csc.CompileAssemblyFromSource(objCompilerParameters, sourceCode);
            }
            finally
            {
                csc.Dispose();
            }
            // Only the first entry is reported, with its line, error number and text. The
            // collection also holds warnings, so a single warning is enough to stop the script
            // from running.
            if (cr.Errors.Count > 0)
            {
                var retError = cr.Errors[0];
                throw new BusinessRulesException(string.Format(Resources.Exceptions.MSG_EXCEPTION_CUSTOM_RULE_INVALID_COMMENT_FORMAT, retError.Line, retError.ErrorNumber, retError.ErrorText));
            }

            return cr.CompiledAssembly;
        }

        /// <summary>
        /// Returns an instance of the first type in the assembly that can be assigned to the given
        /// type, or throws BusinessRulesException naming that type when none is found.
        /// </summary>
        private Object CreateScriptRunner(Assembly assembly, Type type)
        {
            String typeToCreate = null;

            // The loop ends as soon as a match is found, so if a script defines several qualifying
            // classes, the first in GetTypes order is used. GetTypes is called again on every
            // check and every index.
            for (int counter = 0; counter < assembly.GetTypes().Length && typeToCreate == null; counter++)
            {
                Type currentType = assembly.GetTypes()[counter];

                // IsAssignableFrom accepts subclasses at any depth. For example, class MyRule :
                // ScriptBase<DOVehicle> matches a request for ScriptBase<DOVehicle> but not one
                // for ScriptBase<DOSale>.
                if (type.IsAssignableFrom(currentType))
                {
                    typeToCreate = currentType.FullName;
                }
            }

            if (typeToCreate == null)
            {
                throw new BusinessRulesException(string.Format(Resources.Exceptions.MSG_EXCEPTION_ASSEMBLY_IS_MISSING_TYPE_FORMAT, type.Name));
            }

            // CreateInstance by full name with default binding uses the public parameterless
            // constructor, so a script class without one fails here instead of running.
            return assembly.CreateInstance(typeToCreate);
        }

        #endregion
    }
}
