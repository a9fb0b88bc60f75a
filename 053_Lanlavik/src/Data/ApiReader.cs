/*
 * Fetches JSON over HTTP and deserializes it into a caller-chosen class, blocking on each
 * asynchronous call. The HttpClient, whether created here or passed in, gets its base address and
 * Accept header set, and is disposed in DisposeUnmanagedResources.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
namespace Lanlavik.Data
{
	public class ApiReader: DisposableBase
	{
		private readonly HttpClient _client;

		public ApiReader(string baseAddress) : this(baseAddress, new HttpClient())
		{
		}

		public ApiReader(string baseAddress, HttpClient httpClient)
		{
			_client = httpClient;
			_client.BaseAddress = new Uri(baseAddress);
			_client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
		}

		public T Read<T>() where T : class
		{
			return Read<T>(string.Empty);
		}

		public T Read<T>(string urlParameters) where T : class
		{
			T data = null;
			// Blocks on Result. The relative urlParameters is resolved against the base address. A
			// non-success status returns null instead of throwing.
			HttpResponseMessage response = _client.GetAsync(urlParameters).Result;  
			if (response.IsSuccessStatusCode)
			{
				data = JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result);
			}
			return data;
		}

		protected override void DisposeUnmanagedResources()
		{
			_client.Dispose();
			base.DisposeUnmanagedResources();
		}
	}
}
