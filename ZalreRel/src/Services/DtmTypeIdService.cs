/*
 * Builds the DTM type identifier that the base details service exposes: the executing assembly's
 * version digits with the dots removed, followed by a fixed GUID string.
 */
using System;
using DD.SysDev.Architecture;
using System.Globalization;
using System.Reflection;
using CommonDtmServices.APMData;

namespace ZalreRel.Services
{
    public class DtmTypeIdService : GetDtmDetailsService
    {
        private const string DtmTypeId = "3B68984F-A562-4d00-803D-5C577D1A2B8D";

        protected override string DtmTypeID
        {
            get
            {
                return GetIdentifier();
            }
        }

        public DtmTypeIdService(IDeviceBrick serviceOwner)
            : base(serviceOwner)
        { }

        private string GetIdentifier()
        {
            string dtm2ddVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", string.Empty);

            return string.Format(CultureInfo.InvariantCulture, "{0}{1}", dtm2ddVersion, DtmTypeId);
        }
    }
}
