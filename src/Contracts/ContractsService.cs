/*
 * Defines ContractsService, which takes all its behavior from ContractsServiceGenerated and adds
 * only an empty constructor.
 */
using AlneDex.Services.Marketplace.Contracts;
using AlneDex.Guaranting.Entities;
using Fenlalio.CommonLibrary.Services;
using AlneDex.Entities.Marketplace;
using System.ServiceModel;
using AlneDex.Guaranting.Services.Contracts.Contracts;

namespace AlneDex.Guaranting.Services.Implementation.Contracts
{
    public class ContractsService : ContractsServiceGenerated
    {
        /// <summary>
        /// The base class's parameterless constructor runs implicitly before this empty body.
        /// </summary>
        public ContractsService()
        { }
    } 
}
