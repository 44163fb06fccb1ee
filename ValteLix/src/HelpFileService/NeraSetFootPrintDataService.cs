/*
 * Writes expected help-file hashes into four attributes of the system's extra-data parameter
 * model: the programming manual and online help hashes for the current language and for English.
 * BeforeExecute captures the extra-data port of the root system brick, and DoExecute reads through
 * it. A missing root or port makes every step a no-op that still returns true.
 */
using System;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using NeraChecksumManager;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace ValteLix.HelpFileService
{
    public class NeraSetFootPrintDataService : SynchronousService
    {
        private const string ServiceId = "SetHelpFileFootPrintData";
        private readonly IDeviceBrick m_DeviceBrick;
        private readonly SystemDeviceBrick m_SystemDeviceBrick;
        private IParametersManagerPort m_SystemExtraPmPort;
        public NeraSetFootPrintDataService(IServiceOwner serviceOwner) : base(ServiceId, serviceOwner)
        {
            m_DeviceBrick = serviceOwner as DeviceBrick;
            if (m_DeviceBrick != null)
            {
                // The constructor walks to the root once; the port itself is fetched later in
                // BeforeExecute.
                m_SystemDeviceBrick = GetRootDevice(m_DeviceBrick) as DD.SysDev.Architecture.SystemDeviceBrick;
            }
        }

        public override bool BeforeExecute()
        {
            m_SystemExtraPmPort = m_SystemDeviceBrick?.ExtraDataParametersManager;
            
            return true;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var programmingManualFootPrintDataAttribute = m_SystemExtraPmPort?.GetAttribute(@"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ProgramingManualFootPrint|ATB#value");
            var dtmHelpFootPrintDataAttribute = m_SystemExtraPmPort?.GetAttribute(@"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DtmHelpFootPrint|ATB#value");
            var programmingManualFootPrintDataAttributeEn = m_SystemExtraPmPort?.GetAttribute(@"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ProgramingManualFootPrintEn|ATB#value");
            var dtmHelpFootPrintDataAttributeEn = m_SystemExtraPmPort?.GetAttribute(@"MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DtmHelpFootPrintEn|ATB#value");

            //reset the values;
            programmingManualFootPrintDataAttribute?.ChangeFrom(this, string.Empty,true);
            // Each attribute is first cleared to an empty string and then assigned, so it passes
            // through an empty value before it holds the new hash.
            dtmHelpFootPrintDataAttribute?.ChangeFrom(this, string.Empty, true);
            programmingManualFootPrintDataAttributeEn?.ChangeFrom(this, string.Empty,true);
            dtmHelpFootPrintDataAttributeEn?.ChangeFrom(this, string.Empty, true);

            var currentLanguageId = GetCurrentLanguage();
            
            var progManualFootPrint= NeraChecksumManager.NeraChecksumManager.ProgrammingManualHashKeys[currentLanguageId];
            var dtmHelpFootPrint= NeraChecksumManager.NeraChecksumManager.OnlineHelpHashKeys[currentLanguageId];
            // The English entries are written as well, even when the current language is already
            // English; both pairs then receive the same values.
            const string languageEnglish = "1033";
            var progManualFootPrintEn = NeraChecksumManager.NeraChecksumManager.ProgrammingManualHashKeys[languageEnglish];
            var dtmHelpFootPrintEn= NeraChecksumManager.NeraChecksumManager.OnlineHelpHashKeys[languageEnglish];

            // The values come from the checksum manager tables keyed by language id. A missing
            // attribute is skipped by the null-conditional call without affecting the others.
            programmingManualFootPrintDataAttribute?.ChangeFrom(this, progManualFootPrint,  true);
            dtmHelpFootPrintDataAttribute?.ChangeFrom(this, dtmHelpFootPrint, true);
            programmingManualFootPrintDataAttributeEn?.ChangeFrom(this, progManualFootPrintEn, true);
            dtmHelpFootPrintDataAttributeEn?.ChangeFrom(this, dtmHelpFootPrintEn, true);


            return new object[] { true };
        }

        private IDeviceBrick GetRootDevice(IDeviceBrick deviceBrick)
        {
            var rootDevice = deviceBrick;
            // This is the same upward walk as in the help-file service: it stops at a null parent
            // or at a device that is its own parent.
            while (rootDevice.ParentDevice != null && rootDevice.ParentDevice != rootDevice)
            {
                rootDevice = rootDevice.ParentDevice;
            }
            return rootDevice;
        }

        private string GetCurrentLanguage()
        {
            // This default language id is used when the kernel is absent or no languages manager
            // is registered; otherwise the first registered manager decides.
            var currentLanguage = "1033";
            var ilmProvider = kernel?.ElementsProvider?.GetElements<ArchitectureLayer.Languages.ILanguagesManager>();
            if (ilmProvider != null && ilmProvider.Count >= 1)
            {
                 currentLanguage = ilmProvider[0].GetCurrentLanguageId();
            }

            return currentLanguage;
        }
    }
}
