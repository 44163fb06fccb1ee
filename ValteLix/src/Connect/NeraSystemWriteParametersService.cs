/*
 * Serves "WriteSynchronizedParameters" at system level by reporting success at once: DoExecute
 * returns a single true and writes nothing itself.
 */
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;

namespace ValteLix.Connect
{
	[DefaultServiceAttribute(true)]
	public class NeraSystemWriteParametersService: SynchronousService
	{
		private const string SERVICE_ID = "WriteSynchronizedParameters";
		public NeraSystemWriteParametersService(IServiceOwner serviceOwner) : 
			base(SERVICE_ID, serviceOwner)
		{
			 
		}

		protected override object[] DoExecute(params object[] arguments)
		{
			return new object[] {true};
		}
	}
}
