/*
 * Creates each handler for this drive family on its first request and returns the same object
 * afterwards. Every overridden property checks its own field, builds the handler when the field is
 * null and stores it. All but the interpreter receive this manager, so a handler can reach the
 * others through it while it is being built. Nothing is created in the constructor, which only
 * hands the brick to the base class. Because creation happens inside a getter, the first read of
 * one handler can cascade into building the handlers it asks for.
 */
namespace NeraParametersManager
{
    using CommonDtmComponent;
    using CommonDtmInterfaces;

    public class NeraDtmHandlerManager : BaseHandlerManagerV2
    {
        /// <summary>
        /// Each field caches one handler; it stays null until its property is first read and is
        /// never cleared here.
        /// </summary>
        private IDtmParameterDisplayValueHandler _neraParameterDisplayValueHandler;
        private IDtmFactorySettingHandler _dtmFactorySettingHandler;
        private IDtmGatingOffStatusHandler _dtmGatingOffStatusHandler;
        private IDtmIdentificationParameterHandler _NeraIdentificationParameterHandler;
        private IDtmInterpreter _dtmInterpreter;
        private IDtmMonitoringParameterHandler _dtmMonitoringParameterHandler;
        private CommonDtmInterfaces.ParameterManagerInterfaces.IDtmMonitoringParameterHandlerV2 _dtmMonitoringParameterHandlerV2;
        private IHandler _dtmSelectedNodeNotificationHandler;
        private IDtmSecurityParameterHandler _dtmSecurityParameterHandler;
        private IDtmParameterHandler _neraDtmParameterHandler;
        private IDtmParameterVisibilityHandler _neraParameterVisibilityHandler;
        private IDtmTopologyHandler _neraTopologyHandler;

        /// <summary>
        /// The brick goes to the base class and no handler is built here; each one appears only
        /// when its property is first read.
        /// </summary>
        public NeraDtmHandlerManager(IDtmParameterManagerBrick pmBrick) : base(pmBrick)
        {
        }

        public override IDtmFactorySettingHandler DtmFactorySettingHandler
        {
            get
            {
                if (this._dtmFactorySettingHandler == null)
                {
                    // The factory-setting handler reads the brick, the extra-data port and the
                    // current configuration from this manager when it is built here.
                    this._dtmFactorySettingHandler = new NeraFactorySettingHandler(this);
                }
                return this._dtmFactorySettingHandler;
            }
        }

        public override IDtmGatingOffStatusHandler DtmGatingOffStatusHandler
        {
            get
            {
                if (this._dtmGatingOffStatusHandler == null)
                {
                    // The gating-off handler passes this manager straight to its base class.
                    this._dtmGatingOffStatusHandler = new NeraDtmGatingOffStatusHandler(this);
                }
                return this._dtmGatingOffStatusHandler;
            }
        }

        public override IDtmIdentificationParameterHandler DtmIdentificationParameterHandler
        {
            get
            {
                if (this._NeraIdentificationParameterHandler == null)
                {
                    this._NeraIdentificationParameterHandler = new NeraIdentificationParametersHandler(this);
                }
                return this._NeraIdentificationParameterHandler;
            }
        }

        public override IDtmInterpreter DtmInterpreter
        {
            get
            {
                if (this._dtmInterpreter == null)
                {
                    // The interpreter is the only handler here built from KernelInstance rather
                    // than from this manager.
                    this._dtmInterpreter = new NeraInterpreter.NeraInterpreter(this.KernelInstance);
                }
                return this._dtmInterpreter;
            }
        }

        public override IDtmMonitoringParameterHandler DtmMonitoringParameterHandler
        {
            get
            {
                if (this._dtmMonitoringParameterHandler == null)
                {
                    // NeraMonitoringParameterHandler serves both monitoring properties, but each
                    // property fills its own field, so the V1 and V2 getters hand out two separate
                    // instances.
                    this._dtmMonitoringParameterHandler = new NeraMonitoringParameterHandler(this);
                }
                return this._dtmMonitoringParameterHandler;
            }
        }

        public override CommonDtmInterfaces.ParameterManagerInterfaces.IDtmMonitoringParameterHandlerV2 DtmMonitoringParameterHandlerV2
        {
            get
            {
                if (this._dtmMonitoringParameterHandlerV2 == null)
                {
                    this._dtmMonitoringParameterHandlerV2 = new NeraMonitoringParameterHandler(this);
                }
                return this._dtmMonitoringParameterHandlerV2;
            }
        }

        public override IDtmParameterDisplayValueHandler DtmParameterDisplayValueHandler
        {
            get
            {
                if (this._neraParameterDisplayValueHandler == null)
                {
                    this._neraParameterDisplayValueHandler = new NeraParameterDisplayValueHandler(this);
                }
                return this._neraParameterDisplayValueHandler;
            }
        }

        public override IDtmParameterHandler DtmParameterHandler
        {
            get
            {
                if (this._neraDtmParameterHandler == null)
                {
                    // NeraDtmParameterHandler's constructor reads DtmInterpreter and calls
                    // GetParametersManagerBrick on this manager, so the first read here also
                    // builds the interpreter if it is not yet cached.
                    this._neraDtmParameterHandler = new NeraDtmParameterHandler(this);
                }
                return this._neraDtmParameterHandler;
            }
        }

        public override IDtmParameterVisibilityHandler DtmParameterVisibilityHandler
        {
            get
            {
                if (this._neraParameterVisibilityHandler == null)
                {
                    // The parameter handler calls InitializeParameterForVisibilityMgmt on this
                    // handler for each device parameter it fills, so its first read may come from
                    // there.
                    this._neraParameterVisibilityHandler = new NeraParameterVisibilityHandler(this);
                }
                return this._neraParameterVisibilityHandler;
            }
        }

        public override IHandler DtmSelectedNodeNotificationHandler
        {
            get
            {
                if (this._dtmSelectedNodeNotificationHandler == null)
                {
                    this._dtmSelectedNodeNotificationHandler = new NeraParameterListNodeNotificationHandler(this);
                }
                return this._dtmSelectedNodeNotificationHandler;
            }
        }

        public override IDtmSecurityParameterHandler DtmSecurityParameterHandler
        {
            get
            {
                if (this._dtmSecurityParameterHandler == null)
                {
                    this._dtmSecurityParameterHandler = new NeraSecurityParameterHandler(this);
                }
                return this._dtmSecurityParameterHandler;
            }
        }

        public override IDtmTopologyHandler DtmTopologyHandler
        {
            get
            {
                if (this._neraTopologyHandler == null)
                {
                    this._neraTopologyHandler = new NeraTopologyHandler(this);
                }
                return this._neraTopologyHandler;
            }
        }
    }
}
