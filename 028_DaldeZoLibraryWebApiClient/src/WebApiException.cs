using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;

namespace DaldeZo.Library.WebApi.Client
{
	/// <summary>
	/// A failed web API call: the HTTP status and the error reply of the server,
	/// {"ErrorCode":int,"ErrorMessage":string,"Errors":{key:[messages]}}.
	/// </summary>
	public class WebApiException : Exception
	{
		#region Constructors

		public WebApiException(Exception exception)
			: base(exception.Message, exception)
		{
			Errors = new Dictionary<string, string[]>();
		}

		internal WebApiException(HttpStatusCode statusCode, string content)
			: base($"{(int)statusCode} {statusCode}: {content}")
		{
			StatusCode = statusCode;
			Errors = new Dictionary<string, string[]>();

			ErrorReply reply = null;
			try
			{
				reply = content.Deserialize<ErrorReply>();
			}
			catch (JsonException)
			{
				// Not an error reply: the text is kept as the message.
			}

			ErrorCode = reply?.ErrorCode ?? 0;
			ErrorMessage = reply?.ErrorMessage ?? content;
			if (reply?.Errors != null)
			{
				Errors = reply.Errors;
			}
		}

		#endregion

		#region Properties

		public HttpStatusCode StatusCode { get; }

		public int ErrorCode { get; }

		public string ErrorMessage { get; }

		/// <summary>
		/// Messages by error key; empty when the server sent none.
		/// </summary>
		public Dictionary<string, string[]> Errors { get; }

		#endregion

		private class ErrorReply
		{
			public int ErrorCode { get; set; }

			public string ErrorMessage { get; set; }

			public Dictionary<string, string[]> Errors { get; set; }
		}
	}
}
