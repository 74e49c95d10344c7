/*
 * Holds the state shared by one wizard run: user context, vehicle and product classes, an entity
 * collection, a config form, the original and current entity, and an operation id. It creates step
 * controls lazily by id through the subclass's CreateStep and caches them for the life of the
 * context, so a step keeps its fields and Visits across Back and Next. Subclasses supply
 * CreateStep and FirstStepId. The On* methods raise events that AppWizardBase handles, which lets
 * steps move the wizard or change its buttons without a reference to the form.
 */
using System;
using System.Collections;

using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.Wizard
{
    public abstract class AppWizardContextBase<T>
    {
        #region Private Attributes

        private ApplicationUserContext currentUserContext;
        private VehicleClass currentVehicleClass;
        private ProductClass currentProductClass;
        private ProductSubClass currentProductSubClass;
        private DOBaseCollection entities;
        private DOConfigForm configForm;
        /// <summary>
        /// Maps each step id to the one instance made for it; entries are only added, never
        /// removed.
        /// </summary>
        private SortedList _wizardSteps;
        private T _originalEntity;
        private T _currentEntity;
        private int _currentOperationId;
        /// <summary>
        /// The id last passed to GetStep, and not changed by GetExistingStep.
        /// </summary>
        private int _currentWizardStep;

        #endregion

        #region Events

        public event NavigateWizardStepEventHandler NavigateWizardStep;

        /// <summary>
        /// Does nothing when no handler is attached; with AppWizardBase attached, the transition
        /// runs synchronously before this returns.
        /// </summary>
        public void OnNavigateWizardStep(int stepId)
        {
            if (NavigateWizardStep != null)
            {
                Integer16EventArgs e = new Integer16EventArgs(stepId);

                NavigateWizardStep(this, e);
            }
        }

        public event WizardButtonEventHandler WizardButtonSetVisible;

        /// <summary>
        /// Each of these raisers fills only the field that matches its event, and the handler reads
        /// only that field.
        /// </summary>
        public void OnWizardButtonSetVisible(AppWizardButton button, bool visible)
        {
            if (WizardButtonSetVisible != null)
            {
                WizardButtonEventArgs e = new WizardButtonEventArgs(button);

                e.Visible = visible;
                WizardButtonSetVisible(this, e);
            }
        }

        public event WizardButtonEventHandler WizardButtonSetEnabled;

        public void OnWizardButtonSetEnabled(AppWizardButton button, bool enabled)
        {
            if (WizardButtonSetEnabled != null)
            {
                WizardButtonEventArgs e = new WizardButtonEventArgs(button);

                e.Enabled = enabled;
                WizardButtonSetEnabled(this, e);
            }
        }

        public event WizardButtonEventHandler WizardButtonSetCaption;

        public void OnWizardButtonSetCaption(AppWizardButton button, string caption)
        {
            if (WizardButtonSetCaption != null)
            {
                WizardButtonEventArgs e = new WizardButtonEventArgs(button);

                e.Caption = caption;
                WizardButtonSetCaption(this, e);
            }
        }

        #endregion

        #region Virtuals

        public virtual string EntityTitle
        {
            // Subclasses override this; the base returns an empty string.
            get { return String.Empty; }
        }

        #endregion

        #region Public Protected Properties

        protected ApplicationUserContext CurrentUserContext
        {
            get { return currentUserContext; }
            set { currentUserContext = value; }
        }

        public VehicleClass CurrentVehicleClass
        {
            get { return currentVehicleClass; }
            set { currentVehicleClass = value; }
        }

        public ProductClass CurrentProductClass
        {
            get { return currentProductClass; }
            set { currentProductClass = value; }
        }

        public ProductSubClass CurrentProductSubClass
        {
            get { return currentProductSubClass; }
            set { currentProductSubClass = value; }
        }

        public DOBaseCollection Entities
        {
            get { return entities; }
            set { entities = value; }
        }

        public DOConfigForm ConfigForm
        {
            get { return configForm; }
            set { configForm = value; }
        }

        #endregion

        #region AppWizardContextBase()

        /// <summary>
        /// Each of the three constructors sets a different subset of the state; anything not passed
        /// stays null. Each one creates the step cache, which GetStep needs.
        /// </summary>
        protected AppWizardContextBase(ApplicationUserContext userContext, VehicleClass vehicleClass)
        {
            _wizardSteps = new SortedList();

            CurrentUserContext = userContext;
            CurrentVehicleClass = vehicleClass;
        }

        protected AppWizardContextBase(ApplicationUserContext userContext, VehicleClass vehicleClass,
            ProductClass productClass)
        {
            _wizardSteps = new SortedList();

            CurrentUserContext = userContext;
            CurrentVehicleClass = vehicleClass;
            CurrentProductClass = productClass;
        }

        protected AppWizardContextBase(ApplicationUserContext userContext,
            DOBaseCollection entities, DOConfigForm configForm)
        {
            _wizardSteps = new SortedList();

            CurrentUserContext = userContext;
            Entities = entities;
            ConfigForm = configForm;
        }

        #endregion
        
        #region Public Properties


        public T OriginalEntity
        {
            get { return _originalEntity; }
            set { _originalEntity = value; }
        }

        public T CurrentEntity
        {
            get { return _currentEntity; }
            set { _currentEntity = value; }
        }

        public int CurrentOperationId
        {
            get { return _currentOperationId; }
            set { _currentOperationId = value; }
        }


        #endregion


        #region Abstracts

        /// <summary>
        /// GetStep calls this at most once per id, and caches whatever it returns under that id.
        /// </summary>
        protected abstract AppWizardStepBase<T> CreateStep(int stepId);

        /// <summary>
        /// Read through FirstStep when AppWizardBase shows its first step.
        /// </summary>
        protected abstract int FirstStepId { get; }

        #endregion

        #region Step Management

        /// <summary>
        /// Goes through GetStep, so it also creates and caches the first step and sets
        /// CurrentStepId.
        /// </summary>
        public AppWizardStepBase<T> FirstStep
        {
            get { return GetStep(FirstStepId); }
        }

        /// <summary>
        /// Returns the wizard step, creating it on first use
        /// </summary>
        public AppWizardStepBase<T> GetStep(int stepId)
        {
            // The ContainsKey check stops Add from throwing on a duplicate key. Calling GetStep(3)
            // twice calls CreateStep(3) once and returns the same instance both times.
            // CurrentStepId is updated even when the step was already cached.
            if (!_wizardSteps.ContainsKey(stepId))
            {
                _wizardSteps.Add(stepId, CreateStep(stepId));
            }
            
            CurrentStepId = stepId;
            
            return (AppWizardStepBase<T>)_wizardSteps[stepId];
        }

        /// <summary>
        /// Does no creating and leaves CurrentStepId unchanged; the SortedList indexer gives null
        /// for an id that GetStep has never been asked for.
        /// </summary>
        public AppWizardStepBase<T> GetExistingStep(int stepId)
        {
            return (AppWizardStepBase<T>)_wizardSteps[stepId];
        }

        /// <summary>
        /// Only GetStep sets this within the class, and it can be written from outside as well.
        /// </summary>
        public int CurrentStepId
        {
            get { return _currentWizardStep; }
            set { _currentWizardStep = value; }
        }
        
        #endregion
    }
}
