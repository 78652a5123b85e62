/*
 * Fetches an entity's form by primary key over HTTP, on top of the read-only data access client,
 * and returns any failure inside a Result rather than throwing. The request may first be checked
 * on the client side, then authentication is confirmed. A GET URL is then built from the base URI,
 * the key values and the encoded request, sent with blocking calls, and the body is deserialized.
 */
namespace AlveRen.GarveDor.Services.Api.DataAccess;

using System;
using System.Net.Http;
using System.Text.Json;
using LanguageExt.Common;
using AlveRen.GarveDor.Services.Api.Helpers;
using AlveRen.GarveDor.Services.Contracts;
using AlveRen.Services.DataAccess;
using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Contracts.Services;
using AlveRen.Services.DataAccess.Validators.Requests;
using AlveRen.Domain.SeedWork.Forms;
using FluentValidation;
using CommunityToolkit.Diagnostics;

public partial class DataAccessService<TEntity> : ReadOnlyDataAccessService<TEntity>, IDataAccessService<TEntity>
  where TEntity : class
{
  #region Constructors

  public DataAccessService(
    string uri,
    IAuthenticationService authenticationService,
    JsonSerializerOptions serializerOptions = null)
    : base(uri, authenticationService, serializerOptions)
  {}

  #endregion

  #region Events

  public IDataAccessService<TEntity>.BeforeInsertCallback<TEntity> BeforeInsertHandler { get;set; }

  public IDataAccessService<TEntity>.BeforeUpdateCallback<TEntity> BeforeUpdateHandler { get;set; }

  public IDataAccessService<TEntity>.BeforeDeleteCallback<TEntity> BeforeDeleteHandler { get;set; }

  #endregion

  #region Methods

  public Result<IFormDto<TEntity>> GetFormByPrimaryKey(IGetFormByPrimaryKeyRequest<TEntity> request)
  {
    try
    {
      if (ClientValidationEnabled)
      {
        var validator = new IGetFormByPrimaryKeyRequestValidator<TEntity>();

        var validationResult = validator.Validate(request);

        // An invalid request comes back as a faulted Result holding a ValidationException, and no
        // HTTP call is made.
        if (!validationResult.IsValid)
          return new Result<IFormDto<TEntity>>(new ValidationException(validationResult.Errors));
      }

      // If authentication fails, its error is passed through unchanged, so the GET is sent only
      // once it succeeds.
      return EnsureAuthenticated()
        .Match(
          value =>
          {
            var uriBuilder = new UriBuilder(
              Routing.GetEntityFormByPrimaryKeyUrl(BaseUri, request.KeyValues));

            // The encoded request replaces any query string already on the URL built from the
            // keys.
            uriBuilder.Query = Routing.UrlEncodeGetFormByPrimaryKeyRequest<TEntity>(request, SerializerOptions);

            // .Result blocks the thread and wraps a failure in AggregateException, which the catch
            // below returns as a faulted Result.
            var httpResponse = HttpClient.GetAsync(uriBuilder.ToString()).Result;

            if (!httpResponse.IsSuccessStatusCode)
              return ResponseHelper.GetErrorResult<IFormDto<TEntity>>(httpResponse, SerializerOptions);

            // The body is read as the concrete FormDto because a JSON serializer cannot create the
            // interface type.
            return new Result<IFormDto<TEntity>>(
              DeserializeResponseContent<FormDto<TEntity>>(httpResponse.Content.ReadAsStringAsync().Result));
          },
          error => new Result<IFormDto<TEntity>>(error));
    }
    catch (Exception error)
    {
      return new Result<IFormDto<TEntity>>(error);
    }
  }

  #endregion
}
