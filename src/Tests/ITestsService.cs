using System.ServiceModel;
using Fenlalio.CommonLibrary.EntitiesBase.SOA;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Guaranting.Services.Contracts.Tests
{
    /// <summary>
    /// The integration probe of the remote services the guaranting services depend on.
    /// </summary>
    [ServiceContract]
    public interface ITestsService : IServiceBase
    {
        [OperationContract]
        IntegrationTestResultDataContractCollection IntegrationTest();
    }
}
