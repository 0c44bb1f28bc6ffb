/*
 * Binds DriverWrapper's driver-access logic to one fixed device path; the parameterless
 * constructor resolves the native-methods wrapper from IoC.
 */
namespace BravaRex.Common
{
    public class AcpiDriverWrapper : DriverWrapper, IAcpiDriverWrapper
    {
        private const string DriverName = "\\\\.\\AcpiCtl";

        public AcpiDriverWrapper()
            : this(IoC.Resolve<INativeMethodsWrapper>())
        {
        }

        public AcpiDriverWrapper(INativeMethodsWrapper wrapper)
            : base(DriverName, wrapper)
        {
        }
    }
}
