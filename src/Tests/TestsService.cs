/*
 * Concrete service type that adds only a parameterless constructor to its generated base.
 */
using AlneDex.Guaranting.Services.Contracts.Tests;

namespace AlneDex.Guaranting.Services.Implementation.Tests
{
    public class TestsService : TestsServiceGenerated
    {
		        public TestsService() { }
    }
}
