// Stand-in for the BRIMEBEX framework's controller base (the framework can't be had): nothing that the library calls.
namespace BRIMEBEX.BusinessProcessController
{
    public abstract class BusinessProcessControllerBase
    {
    }
}
