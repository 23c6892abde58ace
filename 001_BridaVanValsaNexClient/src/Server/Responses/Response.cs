/*
 * Base for server replies, carrying an optional Error that ThrowResponseErrorIfAny turns into an
 * exception; a null Error means success.
 */
using BridaVan.ValsaNex.Client.Enums;
using System;

namespace BridaVan.ValsaNex.Client.Server.Responses
{
	public class Response
	{
		public Error Error { get; set; }

		public Response()
		{
			Error = null;
		}

		/// <summary>
		/// Both SetError overloads replace any earlier error and leave Type at its default value.
		/// </summary>
		public void SetError(string message)
		{
			Error = new Error ();
			Error.Title = "Error";
			Error.Message = message;
		}

		public void SetError(string title, string message)
		{
			Error = new Error ();
			Error.Title = title;
			Error.Message = message;
		}

		/// <summary>  
		/// Throws the exception matching the error type, if an error is set.
		/// </summary>  
		public void ThrowResponseErrorIfAny()
		{
			if (Error == null)
				return;

			// Generic becomes a ServerException with the message, and Unauthorized and
			// ExpiredSubscription both become UnauthorizedAccessException; any other type returns
			// without throwing.
			if(Error.Type == ErrorType.Generic)
				throw new ServerException (Error.Message);

			if(Error.Type == ErrorType.Unauthorized)
				throw new UnauthorizedAccessException ();

			if(Error.Type == ErrorType.ExpiredSubscription)
				throw new UnauthorizedAccessException ();

			if(Error.Type == ErrorType.UnauthorizedSquare)
				throw new UnauthorizedSquareAccessException ();
		}
	}
}
