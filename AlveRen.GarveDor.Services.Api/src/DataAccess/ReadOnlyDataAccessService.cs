using FluentValidation;
using AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased;
using AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased;
using AlveRen.GarveDor.Services.Api.Helpers;
using AlveRen.GarveDor.Services.Contracts;
using AlveRen.GarveDor.Services.Dtos.Aggregates.Users;
using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Contracts.Services;
using AlveRen.Services.DataAccess.Validators.Requests;
using LanguageExt.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text.Json;

namespace AlveRen.GarveDor.Services.Api.DataAccess
{
	/// <summary>
	/// Read-only client for one entity type over the remote web service. Every public member
	/// returns a Result rather than throwing: local validation (when enabled) runs first, then
	/// sign-in, then the HTTP call. A failure at any step becomes the error of the Result.
	/// </summary>
	public class ReadOnlyDataAccessService<TEntity>
		: AuthenticatedRestService,
		IReadOnlyDataAccessService<TEntity> where TEntity : class
	{
		/// <summary>
		/// Defaults to true. When false, requests are sent to the server unchecked, and any problem
		/// with them comes back as the server's error response instead of a local
		/// ValidationException.
		/// </summary>
		public bool ClientValidationEnabled { get; set; } = true;


		/// <summary>
		/// All addressing, sign-in and JSON settings are handled by the base class; a null
		/// serializerOptions is passed through to it unchanged.
		/// </summary>
		public ReadOnlyDataAccessService(
			string uri,
			AlveRen.GarveDor.Services.Contracts.IAuthenticationService authenticationService,
			JsonSerializerOptions serializerOptions = null
		)
			: base(uri, authenticationService, serializerOptions)
		{

		}



		#region Events

		/// <summary>
		/// <para>Defines an event that occurs after a database query operation has retrieved data.</para>
		/// </summary>
		public virtual IReadOnlyDataAccessService<TEntity>.AfterLoadCallback<TEntity> AfterLoadHandler { get; set; }

		#endregion




		#region GetPrimaryKeyPropertyInfo

		/// <summary>
		/// <para>Gets the property info for the primary key of the entity type <typeparamref name="TEntity" />.</para>
		/// </summary>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing information about the
		/// primary key properties, if successful.</para>
		/// </returns>
		public virtual Result<IEnumerable<PropertyInfo?>> GetPrimaryKeyPropertyInfos()
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				// Match runs the first branch only on a successful sign-in; a failed sign-in is
				// passed on unchanged as the error of this method's Result.
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<PropertyInfo?>>(error)
				);
			}
			catch (Exception ex)
			{
				// Any exception thrown during sign-in or in the success branch is returned as the
				// error of the Result instead of propagating.
				return new Result<IEnumerable<PropertyInfo?>>(ex);
			}
		}

		#endregion


		#region GetPrimaryKeyPropertyPaths

		/// <summary>
		/// <para>Returns the property paths for primary key properties of the entity type <typeparamref name="TEntity" />.</para>
		/// </summary>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing the property path for each property,
		/// if successful.</para>
		/// </returns>
		/// <remarks>
		/// <para>A property path is a <see cref="string" /> representing a <see cref="Type" /> and <see cref="PropertyInfo" /> from
		/// which it was generated. Property paths can be used to perform dynamic filtering, sorting, and grouping operations at runtime.</para>
		/// <para>Property paths are substantially more flexible than <see langword="nameof" /> expressions, but will be less convenient to work with
		/// at compile time.</para>
		/// </remarks>
		public virtual Result<IEnumerable<string>> GetPrimaryKeyPropertyPaths()
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<string>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<string>>(ex);
			}
		}

		#endregion


		#region GetAllKeyPropertyPathCollection

		/// <summary>
		/// <para>Returns a collection property path collections for all primary key and foreign key relationships for
		/// the entity type <typeparamref name="TEntity" />.</para>
		/// </summary>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a collection of <see cref="IEnumerable{T}" /> instances, each of which
		/// contains the property path values of an individual property in a primary or foreign key key relationship, if successful.</para>
		/// </returns>
		/// <remarks>
		/// <para>A property path is a <see cref="string" /> representing a <see cref="Type" /> and <see cref="PropertyInfo" /> from
		/// which it was generated. Property paths can be used to perform dynamic filtering, sorting, and grouping operations at runtime.</para>
		/// <para>Property paths are substantially more flexible than <see langword="nameof" /> expressions, but will be less convenient to work with
		/// at compile time.</para>
		/// </remarks>
		public virtual Result<IEnumerable<IEnumerable<string>>> GetAllKeyPropertyPathCollection()
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<IEnumerable<string>>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<IEnumerable<string>>>(ex);
			}
		}

		#endregion


		#region GetFieldsWithOptions

		/// <summary>
		/// <para>Returns all property paths for all properties defined on entity type <typeparamref name="TEntity" /> that
		/// are significant spatially or conceptually to external clients, such as a client-side web application.</para>
		/// </summary>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing the full list of fields
		/// available to <typeparamref name="TEntity" />, if successful.</para>
		/// </returns>
		/// <example>
		/// <para>In this example, the task is to allow a client to specify fields to display, filter by, or sort by for
		/// an entity that could have up to 100-150 available fields. The service <see cref="GetFieldsWithOptions()" /> method
		/// would normally return all available fields, including fields like Created By, Created Date,
		/// Rowversion, Is Deleted, Deleted Date, etc., which are are rarely, if not never, important to external
		/// clients. The <see cref="GetFieldsWithOptions()" /> method performs just the right filtering operation
		/// for internal operations like querying and transforming data, but also ignores fields that are rarely of use for external clients.</para>
		/// </example>
		public virtual Result<IEnumerable<string>> GetFieldsWithOptions()
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<string>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<string>>(ex);
			}
		}

		#endregion


		#region GetFieldWithOptionsExpressions

		/// <summary>
		/// <para>Returns expressions for all properties defined on entity type <typeparamref name="TEntity" /> that
		/// are significant spatially or conceptually to external clients, such as a client-side web application.</para>
		/// </summary>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing all fields with
		/// options for <typeparamref name="TEntity" />, if successful.</para>
		/// </returns>
		/// <example>
		/// <para>In this example, the task is to allow a client to specify fields to display, filter by, or sort by for
		/// an entity that could have up to 100-150 available fields. The service <see cref="GetFieldsWithOptions()" /> method
		/// would normally return all available fields, including fields like Created By, Created Date,
		/// Rowversion, Is Deleted, Deleted Date, etc., which are are rarely if not never important to external
		/// clients. The <see cref="GetFieldsWithOptions()" /> method performs just the right filtering operation
		/// for internal operations like querying and transforming data, but also ignores fields that are rarely of use for external clients.</para>
		/// </example>
		public virtual Result<IEnumerable<Expression<Func<TEntity, object>>>> GetFieldWithOptionsExpressions()
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<Expression<Func<TEntity, object>>>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<Expression<Func<TEntity, object>>>>(ex);
			}
		}

		#endregion


		#region GetPrimaryKeyValues

		/// <summary>
		/// <para>Gets the primary key value collections for all instances of <typeparamref name="TEntity" /> according
		/// to the specified request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IGetOffsetBasedSubsetRequest{TEntity}" /> containing information about the
		/// data to retrieve and how to retrieve it. Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing the primary key value collections for <typeparamref name="TEntity" />, if successful.</para>
		/// </returns>
		public virtual Result<IEnumerable<object?[]>> GetPrimaryKeyValues(IGetOffsetBasedSubsetRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					// Validation runs before EnsureAuthenticated, so a malformed request fails
					// without a sign-in round-trip. A new validator is built per call, so the
					// instance holds no validator state between calls.
					var validationResult = new IGetOffsetBasedSubsetRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						// Wraps every failed rule in one ValidationException, so the caller sees
						// all problems at once rather than only the first.
						return new Result<IEnumerable<object?[]>>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<object?[]>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<object?[]>>(ex);
			}
		}

		#endregion


		#region GetPrimaryKeyValueDisplayOptions

		/// <summary>
		/// <para>Gets the primary key as <see cref="string" /> and display value <see cref="string" /> pairs for all instances of <typeparamref name="TEntity" />
		/// according to the requested criteria and <see cref="ValueDisplayProducer{TEntity, TPrimaryKeyValue}" /> instances registered on the <see cref="IRepository{TEntity}" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IGetOffsetBasedSubsetRequest{TEntity}" /> containing information about the
		/// data to retrieve, any <see cref="ValueDisplayProducer{TEntity, TPrimaryKeyValue}" /> instances to use when generating value-display pairs, and how to retrieve entities.
		/// Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing the primary key <see cref="string" /> and display value <see cref="string" />
		/// pairs for <typeparamref name="TEntity" />, if successful.</para>
		/// </returns>
		/// <remarks>
		/// <para>The key <see cref="string" /> will be primary key <see cref="string" /> of values of each item returned by the query according to the rules defined by
		/// the <see cref="IRepository{TEntity}" /> instance. 
		/// The value <see cref="string" /> will be generated by finding each item with a <see cref="Type" /> equal to
		/// <see cref="TEntity" /> or a subtype in the <see cref="IRepository{TEntity}" /> instance's <see cref="ValueDisplayProducer{TEntity, TPrimaryKey}" /> collection.
		/// If such an item is found, it's delegate will be used to generate the display value for the current item's primary key value. If such an item isn't found, then the display
		/// value will be the result of calling <see cref="object.ToString" /> on the current item.</para>
		/// </remarks>
		public virtual Result<IDictionary<object, string?>> GetPrimaryKeyValueDisplayOptions(
			IGetOffsetBasedSubsetRequest<TEntity> request
		)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetOffsetBasedSubsetRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IDictionary<object, string?>>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						// The route comes from Routing, and the whole request is encoded into the
						// query string, because this is a GET with no body.
						var url = new UriBuilder(Routing.GetPrimaryKeyValueDisplayOptionsUrl(BaseUri));
						url.Query = Routing.UrlEncodeOffsetBasedSubsetRequest(request, SerializerOptions);

						// Blocks until the response arrives, which keeps the method synchronous to
						// match its Result return type. A transport failure surfaces as an
						// exception here and is turned into a failed Result by the catch below.
						var response = HttpClient.GetAsync(url.ToString()).Result;
						// The status is checked before the body is read, so an error payload is
						// never deserialized as data.
						if (!response.IsSuccessStatusCode)
						{
							return ResponseHelper.GetErrorResult<IDictionary<object, string?>>(response, SerializerOptions);
						}

						// JSON object keys are always strings, so the body is read as a
						// string-keyed dictionary and then re-keyed to object to fit the return
						// type. A key of 42 on the server therefore arrives here as the string
						// "42", not as a number.
						return new Result<IDictionary<object, string?>>(DeserializeResponseContent<Dictionary<string, string?>>(
							response.Content.ReadAsStringAsync().Result)
								.ToDictionary(x => (object)x.Key, x => x.Value));
					},
					error => new Result<IDictionary<object, string?>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<object, string?>>(ex);
			}
		}

		#endregion


		#region GetKeyValues

		/// <summary>
		/// <para>Returns key/value collections for entities of type <typeparamref name="TEntity" /> according to the criteria
		/// defined on the <paramref name="request" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetFieldsRequest{TEntity}" /> defining the criteria used to perform the underlying database operation from which key/value
		/// pairs are retrieved. Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing collections with two <see cref="object" /> elements each corresponding to entities of type
		/// <typeparamref name="TEntity" />, if successful. Each collection contains the primary key value of the entity, as well as the list value of each field specified by
		/// <paramref name="request" />, if successful.</para>
		/// </returns>
		public virtual Result<IEnumerable<object?>> GetKeyValues(IGetFieldsRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<object?>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<object?>>(ex);
			}
		}
		/// <summary>
		/// Explicit interface implementation. Callers holding IReadOnlyDataAccessService get this
		/// overload, returning one object?[] per entity, while callers holding the class type get
		/// the public GetKeyValues above.
		/// </summary>
		Result<IEnumerable<object?[]>> IReadOnlyDataAccessService<TEntity>.GetKeyValues(IGetFieldsRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<object?[]>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<object?[]>>(ex);
			}
		}

		#endregion


		#region GetKeyValueDisplayOptions

		/// <summary>
		/// <para>Returns key/value collections for entities of type <typeparamref name="TEntity" /> according to the criteria, transforms the values based on
		/// <see cref="ValueDisplayProducer{TEntity, TPrimaryKeyValue}" /> configurations in the <see cref="request" />,
		/// and defines on the <paramref name="request" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetFieldsRequest{TEntity}" /> defining the criteria used to perform the underlying database operation from which key/value
		/// pairs are retrieved. Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing collections with two <see cref="object" /> elements each corresponding to entities of type
		/// <typeparamref name="TEntity" />, if successful. Each collection contains the primary key value of the entity, as well as the display value of each field specified by
		/// <paramref name="request" />, if successful.</para>
		/// </returns>
		public Result<IEnumerable<object?[]>> GetKeyValueDisplayOptions(IGetFieldsRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetOffsetBasedSubsetRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<object?[]>>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<object?[]>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<object?[]>>(ex);
			}
		}

		#endregion




		#region Exists

		/// <summary>
		/// <para>Determines whether any instance of <typeparamref name="TEntity" /> exists for the specified parameters.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IFilterRequest{TEntity}" /> containing information about the query to perform. Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with <c>true</c> if an instance of <typeparamref name="TEntity" /> exists for the
		/// specified criteria, if successful.</para>
		/// </returns>
		public virtual Result<bool> Exists(IFilterRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IFilterRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<bool>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<bool>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<bool>(ex);
			}
		}

		#endregion


		#region ExistsByPrimaryKey

		/// <summary>
		/// <para>Determines whether any instance of <typeparamref name="TEntity" /> exists for the specified parameters.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IPrimaryKeyValuesRequest{TEntity}" /> containing information about the query to perform.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with <c>true</c> if an instance of <typeparamref name="TEntity" /> exists for the
		/// specified criteria, if successful.</para>
		/// </returns>
		public Result<bool> ExistsByPrimaryKey(IPrimaryKeyValuesRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new AlveRen.GarveDor.Services.Validators.Requests.IPrimaryKeyValuesRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<bool>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<bool>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<bool>(ex);
			}
		}

		#endregion


		#region ExistsByKey

		/// <summary>
		/// <para>Determines whether any instance of <typeparamref name="TEntity" /> exists for the specified parameters.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IFieldValuePairCollectionRequest{TEntity}" /> containing information about the query to perform.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with <c>true</c> if an instance of <typeparamref name="TEntity" /> exists for the
		/// specified criteria, if successful.</para>
		/// </returns>
		public Result<bool> ExistsByKey(IFieldValuePairCollectionRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<bool>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<bool>(ex);
			}
		}

		#endregion


		#region GetByKey

		/// <summary>
		/// <para>Returns the first instance of <typeparamref name="TEntity" /> with a key that matches the one defined
		/// in the <paramref name="request" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IGetByKeyRequest{TEntity}" /> defining the sort order and key for the first instance of
		/// <typeparamref name="TEntity" />, if one exists.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with the first instance of <typeparamref name="TEntity" /> with a matching key from
		/// the source <see cref="IEnumerable{T}" />, if one exists and the operation is successful.</para>
		/// </returns>
		/// <remarks>
		/// <para>If an instance of <typeparamref name="TEntity" /> is not found, a default value is returned. For reference types and nullable types,
		/// this default value is <c>null</c>. For non-nullable value types, this value is a value type that is the product of a
		/// zero-initialization. For more information about default values, see
		/// <see href="https://docs.microsoft.com/en-us/dotnet/csharp/language-reference/builtin-types/default-values#default-values-table">C# Default Values Table</see>.
		/// </para>
		/// </remarks>
		public virtual Result<TEntity?> GetByKey(IGetByKeyRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<TEntity?>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<TEntity?>(ex);
			}
		}

		#endregion


		#region GetByPrimaryKey

		/// <summary>
		/// <para>Returns the first instance of <typeparamref name="TEntity" /> with a primary key that matches the one defined
		/// in the <paramref name="request" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IGetByPrimaryKeyRequest{TEntity}" /> defining the sort order and primary key for the first instance of
		/// <typeparamref name="TEntity" />, if one exists. Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with the first instance of <typeparamref name="TEntity" /> with a matching primary key from
		/// the source <see cref="IEnumerable{T}" />, if one exists and the operation is successful.</para>
		/// </returns>
		/// <remarks>
		/// <para>If an instance of <typeparamref name="TEntity" /> is not found, a default value is returned. For reference types and nullable types,
		/// this default value is <c>null</c>. For non-nullable value types, this value is a value type that is the product of a
		/// zero-initialization. For more information about default values, see
		/// <see href="https://docs.microsoft.com/en-us/dotnet/csharp/language-reference/builtin-types/default-values#default-values-table">C# Default Values Table</see>.
		/// </para>
		/// </remarks>
		public virtual Result<TEntity?> GetByPrimaryKey(IGetByPrimaryKeyRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetByPrimaryKeyRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<TEntity?>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						// The primary key values are placed in the URL path and the remaining
						// request settings go into the query string. The order of KeyValues must
						// match what the route expects.
						var url = new UriBuilder(Routing.GetEntityByPrimaryKeyUrl(BaseUri, request.KeyValues));
						url.Query = Routing.UrlEncodeGetByPrimaryKeyRequest(request, SerializerOptions);

						// Same blocking GET and status handling as the other calls; a non-success
						// status returns the server's error rather than a null entity.
						var response = HttpClient.GetAsync(url.ToString()).Result;
						if (!response.IsSuccessStatusCode)
						{
							return ResponseHelper.GetErrorResult<TEntity?>(response, SerializerOptions);
						}

						// A successful response whose body deserializes to null yields a
						// successful Result holding null, meaning no matching entity.
						return new Result<TEntity?>(
							DeserializeResponseContent<TEntity?>(response.Content.ReadAsStringAsync().Result)
						);
					},
					error => new Result<TEntity?>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<TEntity?>(ex);
			}
		}

		#endregion


		#region GetFirst

		/// <summary>
		/// <para>Returns the first instance of <typeparamref name="TEntity" /> in a sequence that satisfies the parameters of the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IGetRequest{TEntity}" /> defining the sort order for the specified <see cref="IEnumerable{T}" />.
		/// Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with the first element of the <see cref="IEnumerable{T}" /> if the operation is successful.</para>
		/// </returns>
		/// <remarks>
		/// <para>If on the <paramref name="request" /> the property <see cref="IExecutableRequest{TEntity, TResult}.IgnoreSort" /> is <c>false</c>, then the implementation
		/// should first sort the <see cref="IEnumerable{T}" /> to which it will be applied.</para>
		/// <para>If an instance of <typeparamref name="TEntity" /> is not found, a default value is returned. For reference types and nullable types,
		/// this default value is <c>null</c>. For non-nullable value types, this value is a value type that is the product of a
		/// zero-initialization. For more information about default values, see
		/// <see href="https://docs.microsoft.com/en-us/dotnet/csharp/language-reference/builtin-types/default-values#default-values-table">C# Default Values Table</see>.
		/// </para>
		/// </remarks>
		public virtual Result<TEntity?> GetFirst(IGetRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<TEntity?>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<TEntity?>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<TEntity?>(ex);
			}
		}

		#endregion


		#region GetLast

		/// <summary>
		/// <para>Returns the last instance of <typeparamref name="TEntity" /> in a sequence that satisfies the parameters of the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IGetRequest{TEntity}" /> defining the sort order for the specified <see cref="IEnumerable{T}" />.
		/// Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with the last element of the <see cref="IEnumerable{T}" /> if the operation is successful.</para>
		/// </returns>
		/// <remarks>
		/// <para>If on the <paramref name="request" /> the property <see cref="IExecutableRequest{TEntity, TResult}.IgnoreSort" /> is <c>false</c>, then the implementation
		/// should first sort the <see cref="IEnumerable{T}" /> to which it will be applied.</para>
		/// <para>If an instance of <typeparamref name="TEntity" /> is not found, a default value is returned. For reference types and nullable types,
		/// this default value is <c>null</c>. For non-nullable value types, this value is a value type that is the product of a
		/// zero-initialization. For more information about default values, see
		/// <see href="https://docs.microsoft.com/en-us/dotnet/csharp/language-reference/builtin-types/default-values#default-values-table">C# Default Values Table</see>.
		/// </para>
		/// </remarks>
		public virtual Result<TEntity?> GetLast(IGetRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<TEntity?>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<TEntity?>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<TEntity?>(ex);
			}
		}

		#endregion


		#region Get

		/// <summary>
		/// <para>Returns a subset of instances of <typeparamref name="TEntity" /> according the parameters of the <paramref name="request" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetOffsetBasedSubsetRequest{TEntity}" /> containing sort, group, filter, and paging information for the instances to retrieve. Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing the subset of instances of <typeparamref name="TEntity" /> that were requested, if the operation is successful.</para>
		/// </returns>
		/// <remarks>
		/// <para>If the <see cref="IGetOffsetBasedSubsetRequest{TEntity}.Take" /> property is less than or equal to zero (0), all items according to the other parameters will be returned.</para>
		/// </remarks>
		public virtual Result<IEnumerable<TEntity>> Get(IGetOffsetBasedSubsetRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetOffsetBasedSubsetRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<TEntity>>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<TEntity>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<TEntity>>(ex);
			}
		}

		#endregion


		#region GetAll

		/// <summary>
		/// <para>Returns all instances of <typeparamref name="TEntity" /> according the parameters of the <paramref name="request" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetRequest{TEntity}" /> containing filter information for the instances to retrieve. Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}" /> containing all instances of <typeparamref name="TEntity" /> which
		/// meet the filter defined on the <paramref name="request" />.</para>
		/// </returns>
		public virtual Result<IEnumerable<TEntity>> GetAll(IGetRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<TEntity>>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<TEntity>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<TEntity>>(ex);
			}
		}

		#endregion


		#region GetOffsetBasedSubsetResult

		/// <summary>
		/// <para>Returns an offset-based subset result of <typeparamref name="TEntity" /> according the parameters of the <paramref name="request" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetOffsetBasedSubsetRequest{TEntity}" /> containing sort, group, filter, and paging information for the instances to retrieve. Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="OffsetBasedSubsetResult{TEntity}" /> containing the subset of instances of <typeparamref name="TEntity" /> that were requested, if the operation is successful.</para>
		/// </returns>
		/// <remarks>
		/// <para>If the <see cref="IGetOffsetBasedSubsetRequest{TEntity}.Take" /> property on <paramref name="request" /> is less than or
		/// equal to zero (0), items all according to the other parameters will be returned.</para>
		/// </remarks>
		public virtual Result<IOffsetBasedSubsetResult<TEntity>> GetOffsetBasedSubsetResult(IGetOffsetBasedSubsetRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetOffsetBasedSubsetRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IOffsetBasedSubsetResult<TEntity>>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						// Offset-based and page-based subsets use separate routes and separate
						// query encoders; the request type decides which one applies.
						var url = new UriBuilder(Routing.GetEntityCollectionOffsetBasedUrl(BaseUri));
						url.Query = Routing.UrlEncodeOffsetBasedSubsetRequest(request, SerializerOptions);

						var response = HttpClient.GetAsync(url.ToString()).Result;
						if (!response.IsSuccessStatusCode)
						{
							return ResponseHelper.GetErrorResult<IOffsetBasedSubsetResult<TEntity>>(response, SerializerOptions);
						}

						// Deserializes to the concrete OffsetBasedSubsetResult because a
						// serializer needs a constructible type; it is then returned through the
						// interface.
						return new Result<IOffsetBasedSubsetResult<TEntity>>(
							DeserializeResponseContent<OffsetBasedSubsetResult<TEntity>>(response.Content.ReadAsStringAsync().Result)
						);
					},
					error => new Result<IOffsetBasedSubsetResult<TEntity>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IOffsetBasedSubsetResult<TEntity>>(ex);
			}
		}

		#endregion


		#region GetPageBasedSubsetResult

		/// <summary>
		/// <para>Returns a page-based subset result of <typeparamref name="TEntity" /> according the parameters of the <paramref name="request" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetPageBasedSubsetRequest{TEntity}" /> containing sort, group, filter, and paging information for the instances to retrieve.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="PageBasedSubsetResult{TEntity}" /> containing the subset of instances of <typeparamref name="TEntity" /> that were requested, if the operation is successful.</para>
		/// </returns>
		public virtual Result<IPageBasedSubsetResult<TEntity>> GetPageBasedSubsetResult(IGetPageBasedSubsetRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetPageBasedSubsetRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IPageBasedSubsetResult<TEntity>>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						// Page-based counterpart of the offset route, with the page request
						// encoded into the query string.
						var url = new UriBuilder(Routing.GetEntityCollectionPageBasedUrl(BaseUri));
						url.Query = Routing.UrlEncodePageBasedSubsetRequest(request, SerializerOptions);

						var response = HttpClient.GetAsync(url.ToString()).Result;
						if (!response.IsSuccessStatusCode)
						{
							return ResponseHelper.GetErrorResult<IPageBasedSubsetResult<TEntity>>(response, SerializerOptions);
						}

						// Concrete PageBasedSubsetResult is deserialized for the same reason as
						// the offset-based result, then exposed as the interface.
						return new Result<IPageBasedSubsetResult<TEntity>>(
							DeserializeResponseContent<PageBasedSubsetResult<TEntity>>(response.Content.ReadAsStringAsync().Result)
						);
					},
					error => new Result<IPageBasedSubsetResult<TEntity>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IPageBasedSubsetResult<TEntity>>(ex);
			}
		}

		#endregion


		#region GetCount

		/// <summary>
		/// <para>Gets the number of elements in the <see cref="IEnumerable{T}" /> returned by the specified <see cref="IFilterRequest{TEntity}" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IFilterRequest{TEntity}" /> containing filter information that limits the number of instances included
		/// in the count returned by the operation.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with the number of elements in the <see cref="IEnumerable{T}" />, if the operation is successful.</para>
		/// </returns>
		public virtual Result<int> GetCount(IFilterRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IFilterRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<int>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<int>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<int>(ex);
			}
		}

		#endregion


		#region GetLongCount

		/// <summary>
		/// <para>Gets the number of elements in the <see cref="IEnumerable{T}" /> returned by the specified <see cref="IFilterRequest{TEntity}" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IFilterRequest{TEntity}" /> containing filter information that limits the number of instances included
		/// in the count returned by the operation.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with the number of elements in the <see cref="IEnumerable{T}" />, if the operation is successful.
		/// The operation will return larger values that <see cref="GetCount(IFilterRequest{TEntity})" /> would have, if the underlying enumerable contains more
		/// elements that <see cref="int.MaxValue" />.</para>
		/// </returns>
		public virtual Result<long> GetLongCount(IFilterRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IFilterRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<long>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<long>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<long>(ex);
			}
		}

		#endregion


		#region GetFieldValueOptionsCollection

		/// <summary>
		/// <para>Gets a <see cref="IDictionary{TKey, TValue}" /> containing instances of <see cref="IEnumerable{T}" /> and represending the distinct evaluation results for
		/// all field path-expression pairs defined in <see cref="IReadOnlyDataAccessService{TEntity}.GetFieldWithOptionsExpressions" />.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IFieldCollectionRequest{TEntity}" /> containing information about which operation to
		/// to perform. Optional.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a <see cref="IDictionary{TKey, TValue}" /> containing instances of <see cref="IEnumerable{T}" /> representing the
		/// evaluation results for the field path-expression pairs specified by the parameters of <paramref name="request" />, if the operation is successful.</para>
		/// </returns>
		public virtual Result<IDictionary<string, object?[]>> GetFieldValueOptionsCollection(IFieldCollectionRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IDictionary<string, object?[]>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<string, object?[]>>(ex);
			}
		}

		#endregion


		#region SelectFirst

		/// <summary>
		/// <para>Invokes a transform function on an instance of <typeparamref name="TEntity" /> that meets the criteria
		/// defined on the <paramref name="request" />.</para>
		/// </summary>
		/// <typeparam name="TResult">
		/// <para>The type of object returned by the selector function represented by the <paramref name="request"/> when invoked.</para>
		/// </typeparam>
		/// <param name="request">
		/// <para>An instance of <see cref="ISelectRequest{TElement, TResult}" /> that defines the parameters of the operation, including the selector function to
		/// invoke, filters to apply, if any, and an order by operation to perform, if any.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}"/> with either zero or one <typeparamref name="TResult" />
		/// instances, if successful.</para>
		/// </returns>
		public Result<IEnumerable<TResult>> SelectFirst<TResult>(ISelectRequest<TEntity, TResult> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new ISelectRequestValidator<TEntity, TResult>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<TResult>>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<TResult>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<TResult>>(ex);
			}
		}

		#endregion


		#region SelectLast

		/// <summary>
		/// <para>Invokes a transform function on an instance of <typeparamref name="TEntity" /> that meets the criteria
		/// defined on the <paramref name="request" />.</para>
		/// </summary>
		/// <typeparam name="TResult">
		/// <para>The type of object returned by the selector function represented by the <paramref name="request"/> when invoked.</para>
		/// </typeparam>
		/// <param name="request">
		/// <para>An instance of <see cref="ISelectRequest{TElement, TResult}" /> that defines the parameters of the operation, including the selector function to
		/// invoke, filters to apply, if any, and an order by operation to perform, if any.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}"/> with either zero or one <typeparamref name="TResult" />
		/// instances, if successful.</para>
		/// </returns>
		public Result<IEnumerable<TResult>> SelectLast<TResult>(ISelectRequest<TEntity, TResult> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new ISelectRequestValidator<TEntity, TResult>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<TResult>>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<TResult>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<TResult>>(ex);
			}
		}

		#endregion


		#region Select

		/// <summary>
		/// <para>Invokes a transform function on instances of <typeparamref name="TEntity" /> that meet the criteria
		/// defined on the <paramref name="request" />.</para>
		/// </summary>
		/// <typeparam name="TResult">
		/// <para>The type of object returned by the selector function represented by the <paramref name="request"/> when invoked.</para>
		/// </typeparam>
		/// <param name="request">
		/// <para>An instance of <see cref="ISelectRequest{TElement, TResult}" /> that defines the parameters of the operation, including the selector function to
		/// invoke, filters to apply, if any, and an order by operation to perform, if any.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}"/> containing the transformed entities as dictated by the other parameters
		/// of <paramref name="request" />, if successful.</para>
		/// </returns>
		public virtual Result<IEnumerable<TResult>> Select<TResult>(ISelectOffsetBasedSubsetRequest<TEntity, TResult> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new ISelectOffsetBasedSubsetRequestValidator<TEntity, TResult>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<TResult>>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<TResult>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<TResult>>(ex);
			}
		}

		#endregion


		#region SelectAll

		/// <summary>
		/// <para>Invokes a transform function on instances of <typeparamref name="TEntity" /> that meet the criteria
		/// defined on the <paramref name="request" />.</para>
		/// </summary>
		/// <typeparam name="TResult">
		/// <para>The type of object returned by the selector function represented by the <paramref name="request"/> when invoked.</para>
		/// </typeparam>
		/// <param name="request">
		/// <para>An instance of <see cref="ISelectRequest{TElement, TResult}" /> that defines the parameters of the operation, including the selector function to
		/// invoke, filters to apply, if any, and an order by operation to perform, if any.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IEnumerable{T}"/> containing the transformed entities as dictated by the other parameters
		/// of <paramref name="request" />, if successful.</para>
		/// </returns>
		public Result<IEnumerable<TResult>> SelectAll<TResult>(ISelectRequest<TEntity, TResult> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new ISelectRequestValidator<TEntity, TResult>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<TResult>>(new ValidationException(validationResult.Errors));
					}
				}


				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<TResult>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<TResult>>(ex);
			}
		}

		#endregion


		#region SelectOffsetBasedSubsetResult

		/// <summary>
		/// <para>Performs an offset-based subset query on an <see cref="IQueryable{T}" /> representing <typeparamref name="TEntity" /> according the parameters
		/// of the <paramref name="request" />, and subsequently performs a selector function on the subset and
		/// returns the <see cref="IOffsetBasedSubsetResult{TElement}" /> containing the results, including information required for
		/// generating offset-based paging element, if successful.</para>
		/// </summary>
		/// <typeparam name="TResult">
		/// <para>The type corresponding to the transformed <typeparamref name="TEntity" />.</para>
		/// </typeparam>
		/// <param name="request">
		/// <para>An instance of <see cref="ISelectOffsetBasedSubsetRequest{TEntity, TResult}" /> containing information about query and selection operations
		/// to perform. If not provided in the <paramref name="request" />, the operation will use a default value produced by invoking
		/// the constructor of <see cref="OffsetBasedSubsetResult{TEntity}" />.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IOffsetBasedSubsetResult{TElement}" /> containing information about the query and selection operation parameters
		/// in addition to the result, if successful.</para>
		/// </returns>
		public Result<IOffsetBasedSubsetResult<TResult>> SelectOffsetBasedSubsetResult<TResult>(ISelectOffsetBasedSubsetRequest<TEntity, TResult> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IOffsetBasedSubsetResult<TResult>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IOffsetBasedSubsetResult<TResult>>(ex);
			}
		}

		#endregion


		#region SelectPageBasedSubsetResult

		/// <summary>
		/// <para>Performs a page-based subset query on an <see cref="IQueryable{T}" /> representing <typeparamref name="TEntity" /> according the parameters
		/// of the <paramref name="request" />, and subsequently performs a selector function on the subset and
		/// returns the <see cref="IOffsetBasedSubsetResult{TElement}" /> containing the results, including information required for
		/// generating offset-based paging element, if successful.</para>
		/// </summary>
		/// <typeparam name="TResult">
		/// <para>The type corresponding to the transformed <typeparamref name="TEntity" />.</para>
		/// </typeparam>
		/// <param name="request">
		/// <para>An instance of <see cref="ISelectPageBasedSubsetRequest{TEntity, TResult}" /> containing information about query and selection operations
		/// to perform. If not provided in the <paramref name="request" />, the operation will use a default value produced by invoking
		/// the constructor of <see cref="OffsetBasedSubsetResult{TEntity}" />.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IOffsetBasedSubsetResult{TElement}" /> containing information about the query and selection operation parameters
		/// in addition to the result, if successful.</para>
		/// </returns>
		public Result<IPageBasedSubsetResult<TResult>> SelectPageBasedSubsetResult<TResult>(ISelectPageBasedSubsetRequest<TEntity, TResult> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IPageBasedSubsetResult<TResult>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IPageBasedSubsetResult<TResult>>(ex);
			}
		}

		#endregion



		#region GetFieldValues

		/// <summary>
		/// <para>Invokes a transpose expression, field expression, or both, on all instances of <typeparamref name="TEntity" /> that meet the filter criteria defined by <paramref name="request" />,
		/// and returns all values produced by the invocation. Optionally applies a result ordering operation to change the order of the result.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetFieldRequest{TEntity}" /> containing information about how to operate on each <typeparamref name="TEntity" /> in the underlying
		/// <see cref="IEnumerable{T}" />. If only a transpose expression is provided, this method is equivalent to <see cref="SelectAll{TResult}(ISelectRequest{TEntity, TResult})" />.
		/// If only a field expression is provided, this method selects the property corresponding to the field expression for each item returned by the query. If both a transpose expression
		/// and field expression are specified, first the <see cref="TEntity" /> transpose is performed, and then the <see cref="TEntity" /> transposes field
		/// is selected into an anonymous object.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a <see cref="IEnumerable{T}" /> containing the results of invoking either the
		/// transpose expression identified by the <see cref="IGetFieldRequest{TEntity}.TransposeExpressionIndex" />, the field expression identified
		/// by the <see cref="IGetFieldRequest{TEntity}.FieldExpressionIndex" />, or both, on all instances of <typeparamref name="TEntity" />, if successful.</para>
		/// </returns>
		public virtual Result<IEnumerable<object?>> GetFieldValues(IGetFieldRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetFieldRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<object?>>(new ValidationException(validationResult.Errors));
					}
				}

				throw new NotImplementedException();
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<object?>>(ex);
			}
		}

		#endregion


		#region GetFieldDistinctValues

		/// <summary>
		/// <para>Invokes a transpose and field expression, on all instances of <typeparamref name="TEntity" /> that meet the filter criteria defined by <paramref name="request" />,
		/// and returns the distinct evaluation results of the expressions. Optionally applies a result ordering operation to change the order of the result.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetFieldRequest{TEntity}" /> containing information about how to operate on each <typeparamref name="TEntity" /> in the underlying
		/// <see cref="IEnumerable{T}" />.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a <see cref="IEnumerable{T}" /> containing the distinct results of invoking the transpose may,
		/// the field mapper, if successful.</para>
		/// </returns>
		public virtual Result<IEnumerable<object?>> GetFieldDistinctValues(IGetFieldRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetFieldRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<object?>>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<object?>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<object?>>(ex);
			}
		}

		#endregion


		#region GetFieldValueOptions

		/// <summary>
		/// <para>Invokes a transpose and field expression, on all instances of <typeparamref name="TEntity" /> that meet the filter criteria defined by <paramref name="request" />,
		/// and returns the distinct evaluation results of the expressions. Optionally applies a result ordering operation to change the order of the result.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetFieldRequest{TEntity}" /> containing information about how to operate on each <typeparamref name="TEntity" /> in the underlying
		/// <see cref="IEnumerable{T}" />.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a <see cref="IEnumerable{T}" /> containing the distinct results of invoking the transpose may,
		/// the field mapper, if successful.</para>
		/// </returns>
		public virtual Result<IEnumerable<object?>> GetFieldValueOptions(IGetFieldRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetFieldRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<object?>>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<object?>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<object?>>(ex);
			}
		}

		#endregion


		#region GetFieldValueDisplayDefault

		/// <summary>
		/// <para>Returns the default value and value display string for a field on <typeparamref name="TEntity" /> for a given value.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IGetFieldRequest{TEntity}" /> containing information about the value of a field whose display string
		/// should be retrieved. If a legal value is provided, then this method returns the result of method
		/// <see cref="GetFieldValueDisplayDefault(IFieldRequest{TEntity})" />. If <paramref name="request" />.<see cref="IGetFieldRequest{TEntity}.Value" />
		/// is not the same type as the value referenced by property <see cref="IFieldRequest{TEntity}.Field" />, a compile time error occurs. If
		/// <paramref name="request" />.Value is not a value returned by method <see cref="GetFieldValueDisplayDefault(IFieldRequest{TEntity})" />, a
		/// run time error occurs. Therefore, <paramref name="request" />.<see cref="IGetFieldRequest{TEntity}.Value" /> should always be a value returned
		/// by method <see cref="GetFieldValueDisplayDefault(IFieldRequest{TEntity})" />, or a value identical in type to those returned by method
		/// <see cref="GetFieldValueDisplayDefault(IFieldRequest{TEntity})" />.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with the default value and display string for a field of <typeparamref name="TEntity" />, if successful.</para>
		/// </returns>
		public virtual Result<KeyValuePair<object?, string?>?> GetFieldValueDisplayDefault(IFieldRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IFieldRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<KeyValuePair<object?, string?>?>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<KeyValuePair<object?, string?>?>(error)
				);

			}
			catch (Exception ex)
			{
				return new Result<KeyValuePair<object?, string?>?>(ex);
			}
		}

		#endregion


		#region GetFieldValueDisplayOptions

		/// <summary>
		/// <para>Returns the value and value display strings for all distinct values produced when a given field expression-transpose expression
		/// pair is invoked over all instances of <typeparamref name="TEntity" /> returned by the query, according to all other
		/// constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetFieldRequest{TEntity}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a <see cref="IDictionary{TKey, TValue}" />, if successful, where <c>TKey</c> is the result
		/// of transposing an instance of TEntity returned by the request criteria using the field expression-transpose expression pair specified by the request
		/// parameters, and <c>TValue</c> is where the value-display mapping applies to the key type defined on the <see cref="IReadOnlyDataAccessService{TEntity}" /> instance.</para>
		/// </returns>
		public virtual Result<IDictionary<object, string?>> GetFieldValueDisplayOptions(IGetFieldRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetFieldRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IDictionary<object, string?>>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						// The trailing slash is trimmed from BaseUri before joining, so a base
						// ending in "/api/" gives "/api/Fields/ValueOptions/{field}/" instead of a
						// doubled slash. The field name forms one path segment.
						var url = new UriBuilder(new Uri(string.Format("{0}/Fields/ValueOptions/{1}/",
				   BaseUri.ToString().TrimEnd('/'), request.Field)));
						// The field request is encoded into the query string after the path is
						// built, replacing any query already present on the URL.
						url.Query = Routing.UrlEncodeFieldRequest(request, SerializerOptions);

						var response = HttpClient.GetAsync(url.ToString()).Result;
						if (!response.IsSuccessStatusCode)
						{
							return ResponseHelper.GetErrorResult<IDictionary<object, string?>>(response, SerializerOptions);
						}


						// JSON object keys are strings, so the body is read string-keyed and re-keyed to
						// object, as GetFilterValueDisplayOptions does.
						IDictionary<object, string?> results = DeserializeResponseContent<IDictionary<string, string?>>(response.Content.ReadAsStringAsync().Result).ToDictionary(x => (object)x.Key, x => x.Value);

						return new Result<IDictionary<object, string?>>(results);
					},
					error => new Result<IDictionary<object, string?>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<object, string?>>(ex);
			}
		}

		#endregion


		#region GetFieldValueOptionsCollection

		/// <summary>
		/// <para>Returns the property options collection for all properties of <typeparamref name="TEntity" /> whose property name/path is not in the <c>TExclude</c> values parameter, according to all other
		/// constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IFieldRequest{TEntity}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IDictionary{TKey, TValue}" />, if successful, where <c>TKey</c> is the property name/path
		/// of entities on <typeparamref name="TEntity" /> and <c>TValue</c> is an array containing all entities with the specified property name/path from <typeparamref name="TEntity" /> whose
		/// values are being selected.</para>
		/// </returns>
		public virtual Result<IDictionary<string, object?[]>> GetFieldValueOptionsCollection(IFieldRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IFieldRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IDictionary<string, object?[]>>(new ValidationException(validationResult.Errors));
					}
				}


				throw new NotImplementedException();
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<string, object?[]>>(ex);
			}
		}

		#endregion


		#region GetAllFieldValueOptionsCollection

		/// <summary>
		/// <para>Returns the property options collection for all properties of <typeparamref name="TEntity" /> whose property name/path is not in the <c>TExclude</c> values parameter, according to all other
		/// constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IFieldRequest{TEntity, TExclude}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IDictionary{TKey, TValue}" />, if successful, where <c>TKey</c> is the property name/path
		/// of entities on <typeparamref name="TEntity" /> and <c>TValue</c> is an array containing all entities with the specified property name/path from <typeparamref name="TEntity" /> whose
		/// values are being selected.</para>
		/// </returns>
		public virtual Result<IDictionary<string, object?[]>> GetAllFieldValueOptionsCollection(IExcludeFieldsRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IDictionary<string, object?[]>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<string, object?[]>>(ex);
			}
		}

		#endregion


		#region GetFieldValueDisplayOptionsCollection

		/// <summary>
		/// <para>Returns a collection of <typeparamref name="TKeyValues" /> and value display pairs representing all distinct
		/// values produced when a set of transform expressions are invoked over all instances of <typeparamref name="TEntity" /> returned by the query,
		/// according to all other constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IFieldCollectionRequest{TEntity}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a <see cref="IDictionary{TKey, TValue}" /> representing the results of the request with criteria
		/// defined by <paramref name="request" />, if successful, containing the distinct results of applying the transform expressions to all instances of
		/// <typeparamref name="TEntity" /> meeting the criteria of the request, where the key of each entry is the key name of the value given by the
		/// transpose expressions and evaluation at those same indices of the field expressions, and the value each a <see cref="IDictionary{TKey, TValue}" />
		/// of value pairs representing the distinct raw and display values of each evaluation.</para>
		/// </returns>
		public virtual Result<IDictionary<string, IDictionary<object, string?>>> GetFieldValueDisplayOptionsCollection(IFieldCollectionRequest<TEntity> request)
		{
			try
			{
				throw new NotImplementedException();


			}
			catch (Exception ex)
			{
				return new Result<IDictionary<string, IDictionary<object, string?>>>(ex);
			}
		}

		#endregion


		#region GetAllFieldValueDisplayOptionsCollection

		/// <summary>
		/// <para>Returns the property options collection for all properties of <typeparamref name="TEntity" /> whose property name/path is not in the <c>TExclude</c> values parameter, according to all other
		/// constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IFieldRequest{TEntity, TExclude}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IDictionary{TKey, TValue}" />, if successful, where <c>TKey</c> is the property name/path
		/// of entities on <typeparamref name="TEntity" /> and <c>TValue</c> is an array containing all entities with the specified property name/path from <typeparamref name="TEntity" /> whose
		/// values are being selected.</para>
		/// </returns>
		public virtual Result<IDictionary<string, IDictionary<object, string?>>> GetAllFieldValueDisplayOptionsCollection(IExcludeFieldsRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IDictionary<string, IDictionary<object, string?>>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<string, IDictionary<object, string?>>>(ex);
			}
		}

		#endregion



		#region GetFilterValueOptions

		/// <summary>
		/// <para>Invokes a transpose and field expression, on all instances of <typeparamref name="TEntity" /> that meet the filter criteria defined by <paramref name="request" />,
		/// and returns the distinct evaluation results of the expressions. Optionally applies a result ordering operation to change the order of the result.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetFieldRequest{TEntity}" /> containing information about how to operate on each <typeparamref name="TEntity" /> in the underlying
		/// <see cref="IEnumerable{T}" />.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a <see cref="IEnumerable{T}" /> containing the distinct results of invoking the transpose may,
		/// the field mapper, if successful.</para>
		/// </returns>
		public virtual Result<IEnumerable<object?>> GetFilterValueOptions(IGetFieldRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IFieldRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IEnumerable<object?>>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IEnumerable<object?>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IEnumerable<object?>>(ex);
			}
		}

		#endregion


		#region GetFilterValueDisplayDefault

		/// <summary>
		/// <para>Returns the default value and value display string for a field on <typeparamref name="TEntity" /> for a given value.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of type <see cref="IGetFieldRequest{TEntity}" /> containing information about the value of a field whose display string
		/// should be retrieved. If a legal value is provided, then this method returns the result of method
		/// <see cref="GetFilterValueDisplayDefault(IFieldRequest{TEntity})" />. If <paramref name="request" />.<see cref="IGetFieldRequest{TEntity}.Value" />
		/// is not the same type as the value referenced by property <see cref="IFieldRequest{TEntity}.Field" />, a compile time error occurs. If
		/// <paramref name="request" />.Value is not a value returned by method <see cref="GetFilterValueDisplayDefault(IFieldRequest{TEntity})" />, a
		/// run time error occurs. Therefore, <paramref name="request" />.<see cref="IGetFieldRequest{TEntity}.Value" /> should always be a value returned
		/// by method <see cref="GetFilterValueDisplayDefault(IFieldRequest{TEntity})" />, or a value identical in type to those returned by method
		/// <see cref="GetFilterValueDisplayDefault(IFieldRequest{TEntity})" />.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with the default value and display string for a field of <typeparamref name="TEntity" />, if successful.</para>
		/// </returns>
		public virtual Result<KeyValuePair<object?, string?>?> GetFilterValueDisplayDefault(IFieldRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IFieldRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<KeyValuePair<object?, string?>?>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<KeyValuePair<object?, string?>?>(error)
				);

			}
			catch (Exception ex)
			{
				return new Result<KeyValuePair<object?, string?>?>(ex);
			}
		}

		#endregion


		#region GetFilterValueDisplayOptions

		/// <summary>
		/// <para>Returns the value and value display strings for all distinct values produced when a given field expression-transpose expression
		/// pair is invoked over all instances of <typeparamref name="TEntity" /> returned by the query, according to all other
		/// constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IGetFieldRequest{TEntity}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a <see cref="IDictionary{TKey, TValue}" />, if successful, where <c>TKey</c> is the result
		/// of transposing an instance of TEntity returned by the request criteria using the field expression-transpose expression pair specified by the request
		/// parameters, and <c>TValue</c> is where the value-display mapping applies to the key type defined on the <see cref="IReadOnlyDataAccessService{TEntity}" /> instance.</para>
		/// </returns>
		public virtual Result<IDictionary<object, string?>> GetFilterValueDisplayOptions(
			IGetFieldRequest<TEntity> request)
		{
			try
			{
				if (ClientValidationEnabled)
				{
					var validationResult = new IGetFieldRequestValidator<TEntity>().Validate(request);
					if (!validationResult.IsValid)
					{
						return new Result<IDictionary<object, string?>>(new ValidationException(validationResult.Errors));
					}
				}

				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						// BaseUri is trimmed the same way before the path is appended, so the
						// joined URL has exactly one slash at the join.
						var url = new UriBuilder(string.Format("{0}/Filter/Single/ValueDisplayOptions/", BaseUri.ToString().TrimEnd('/'), request.Field));
						url.Query = Routing.UrlEncodeFieldRequest(request, SerializerOptions);

						var response = HttpClient.GetAsync(url.ToString()).Result;
						if (!response.IsSuccessStatusCode)
						{
							return ResponseHelper.GetErrorResult<IDictionary<object, string?>>(response, SerializerOptions);
						}


						// Keys arrive as JSON strings and are re-keyed to object, so a numeric
						// option value is returned as its string form.
						IDictionary<object, string?> results = DeserializeResponseContent<IDictionary<string, string?>>(response.Content.ReadAsStringAsync().Result).ToDictionary(x => (object)x.Key, x => x.Value);

						return new Result<IDictionary<object, string?>>(results);
					},
					error => new Result<IDictionary<object, string?>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<object, string?>>(ex);
			}
		}

		#endregion


		#region GetFilterValueOptionsCollection

		/// <summary>
		/// <para>Returns the property options collection for all properties of <typeparamref name="TEntity" /> whose property name/path is not in the <c>TExclude</c> values parameter, according to all other
		/// constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IFieldRequest{TEntity}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IDictionary{TKey, TValue}" />, if successful, where <c>TKey</c> is the property name/path
		/// of entities on <typeparamref name="TEntity" /> and <c>TValue</c> is an array containing all entities with the specified property name/path from <typeparamref name="TEntity" /> whose
		/// values are being selected.</para>
		/// </returns>
		public virtual Result<IDictionary<string, object?[]>> GetFilterValueOptionsCollection(IFieldCollectionRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IDictionary<string, object?[]>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<string, object?[]>>(ex);
			}
		}

		#endregion


		#region GetAllFilterValueOptionsCollection

		/// <summary>
		/// <para>Returns the property options collection for all properties of <typeparamref name="TEntity" /> whose property name/path is not in the <c>TExclude</c> values parameter, according to all other
		/// constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IFieldRequest{TEntity, TExclude}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IDictionary{TKey, TValue}" />, if successful, where <c>TKey</c> is the property name/path
		/// of entities on <typeparamref name="TEntity" /> and <c>TValue</c> is an array containing all entities with the specified property name/path from <typeparamref name="TEntity" /> whose
		/// values are being selected.</para>
		/// </returns>
		public Result<IDictionary<string, object?[]>> GetAllFilterValueOptionsCollection(IExcludeFieldsRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IDictionary<string, object?[]>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<string, object?[]>>(ex);
			}
		}

		#endregion


		#region GetFilterValueDisplayOptionsCollection

		/// <summary>
		/// <para>Returns a collection of <typeparamref name="TKeyValues" /> and value display pairs representing all distinct
		/// values produced when a set of transform expressions are invoked over all instances of <typeparamref name="TEntity" /> returned by the query,
		/// according to all other constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IFieldCollectionRequest{TEntity}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with a <see cref="IDictionary{TKey, TValue}" /> representing the results of the request with criteria
		/// defined by <paramref name="request" />, if successful, containing the distinct results of applying the transform expressions to all instances of
		/// <typeparamref name="TEntity" /> meeting the criteria of the request, where the key of each entry is the key name of the value given by the
		/// transpose expressions and evaluation at those same indices of the field expressions, and the value each a <see cref="IDictionary{TKey, TValue}" />
		/// of value pairs representing the distinct raw and display values of each evaluation.</para>
		/// </returns>
		public virtual Result<IDictionary<string, IDictionary<object, string?>>> GetFilterValueDisplayOptionsCollection(IFieldCollectionRequest<TEntity> request)
		{
			try
			{
				throw new NotImplementedException();

			}
			catch (Exception ex)
			{
				return new Result<IDictionary<string, IDictionary<object, string?>>>(ex);
			}
		}

		#endregion


		#region GetAllFilterValueDisplayOptionsCollection

		/// <summary>
		/// <para>Returns the property options collection for all properties of <typeparamref name="TEntity" /> whose property name/path is not in the <c>TExclude</c> values parameter, according to all other
		/// constraints specified by the criteria provided in the request.</para>
		/// </summary>
		/// <param name="request">
		/// <para>An instance of <see cref="IFieldRequest{TEntity, TExclude}" /> containing query and selection criteria.</para>
		/// </param>
		/// <returns>
		/// <para>A <see cref="Result{TValue}" /> with an <see cref="IDictionary{TKey, TValue}" />, if successful, where <c>TKey</c> is the property name/path
		/// of entities on <typeparamref name="TEntity" /> and <c>TValue</c> is an array containing all entities with the specified property name/path from <typeparamref name="TEntity" /> whose
		/// values are being selected.</para>
		/// </returns>
		public Result<IDictionary<string, IDictionary<object, string?>>> GetAllFilterValueDisplayOptionsCollection(IExcludeFieldsRequest<TEntity> request)
		{
			try
			{
				var loginResult = EnsureAuthenticated();
				return loginResult.Match(
					value =>
					{
						throw new NotImplementedException();
					},
					error => new Result<IDictionary<string, IDictionary<object, string?>>>(error)
				);
			}
			catch (Exception ex)
			{
				return new Result<IDictionary<string, IDictionary<object, string?>>>(ex);
			}
		}

		#endregion

	} // class ReadOnlyDataAccessService
} // namespace 
