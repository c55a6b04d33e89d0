// Stand-in for the requests to the vendor's catalogue web service (manufacturers, product types,
// catalogue archives). The service and its interface are not part of this project, so every
// request answers as an unreachable service: the caller shows its error message and goes on.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Fensarex.StrakonDialogs.Admin.WebApi;

namespace Fensarex.StrakonDialogs.Admin
{
	public class FensarexWebApiResponse<T> where T : class
	{
		public int StatusCode { get; set; }
		public string StatusMessage { get; set; }
		public WebException WebException { get; set; }
		public T ResponseObject { get; set; }
	}

	public class FensarexWebApiRequestStandard
	{
		public string BaseUrl { get; set; }
		public string ApiKey { get; set; }

		public Task<FensarexWebApiResponse<List<Manufacturer>>> GetAllManufacturersAsync()
		{
			return Task.FromResult(NotReachable<List<Manufacturer>>());
		}

		public Task<FensarexWebApiResponse<List<ProductType>>> GetAllProductTypesAsync(int manufacturerId)
		{
			return Task.FromResult(NotReachable<List<ProductType>>());
		}

		public Task<FensarexWebApiResponse<Stream>> GetProductTypeAsync(int productTypeId)
		{
			return Task.FromResult(NotReachable<Stream>());
		}

		private FensarexWebApiResponse<T> NotReachable<T>() where T : class
		{
			var exception = new WebException("The catalogue service " + BaseUrl + " is not available.", WebExceptionStatus.ConnectFailure);
			return new FensarexWebApiResponse<T> { WebException = exception, StatusMessage = exception.Message };
		}
	}
}

namespace Fensarex.StrakonDialogs.Admin.WebApi
{
	// Lower-case member names: the grids bind to "id", "name", "category" and "filename".
	public class Manufacturer
	{
		public int id { get; set; }
		public string name { get; set; }
	}

	public class ProductType
	{
		public int id { get; set; }
		public string name { get; set; }
		public string category { get; set; }
		public string filename { get; set; }
	}
}
