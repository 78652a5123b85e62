// REST API server replacement, entity routes: one entity's records by key, in offset or page subsets, as value/display options and as a form, filtered and sorted as the client's request says.
using System.Globalization;
using System.Text.Json;
using AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased;
using AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting;
using AlveRen.Domain.SeedWork.DataQuerying.Sorting.JsonConverters;
using AlveRen.Domain.SeedWork.Entities;
using AlveRen.Domain.SeedWork.Forms;
using AlveRen.Domain.SeedWork.ValueOptions;
using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Requests;
using AlveRen.Services.DataAccess.Validators.Requests;
using FluentValidation;

namespace ApiServer;

/// <summary>
/// Serves the read routes of one entity from the rows <c>load</c> gives for the signed-in company. The request is
/// rebuilt with AlveRen.Services.DataAccess's request classes, which parse the Dynamic LINQ filter and check the field paths, and checked
/// with its validators; sorting is applied by AlveRen.Domain.SeedWork's helper. A key in the path is the entity's primary key values,
/// each written as JSON and joined with commas, as the client writes it.
/// </summary>
public class EntityRoutes<TEntity>(
    Func<CompanyDatabase, int, List<TEntity>> load,
    Func<TEntity, string> display,
    Func<IDictionary<string, IDictionary<string, string>>> formOptions = null)
    where TEntity : Entity
{
    private static readonly JsonSerializerOptions SortingOptions = new() { Converters = { new ISortConditionOfTSourceJsonConverter() } };

    public void Map(RouteGroupBuilder group)
    {
        group.MapGet("Single/ByPrimaryKey/{keys}", (string keys, HttpContext http, CompanyDatabase db) =>
            Json(Rows(http, db).FirstOrDefault(x => Key(x, json: true) == keys)));
        group.MapGet("Collection/OffsetBased", (HttpContext http, CompanyDatabase db) =>
            Answer(OffsetRequest(http.Request.Query), new IGetOffsetBasedSubsetRequestValidator<TEntity>(), request =>
            {
                var (results, totalResultCount, totalCount) = Query(http, db, request, request.Offset, request.Limit);
                return new OffsetBasedSubsetResult<TEntity>(results, request.Offset, request.Limit, totalResultCount, totalCount);
            }));
        group.MapGet("Collection/PageBased", (HttpContext http, CompanyDatabase db) =>
            Answer(PageRequest(http.Request.Query), new IGetPageBasedSubsetRequestValidator<TEntity>(), request =>
            {
                var (offset, limit) = PageBasedSubsetHelper.GetOffsetAndLimit(request.PageIndex, request.PageSize);
                var (results, totalResultCount, totalCount) = Query(http, db, request, offset, limit);
                return new PageBasedSubsetResult<TEntity>(results, request.PageIndex, request.PageSize, totalResultCount, totalCount);
            }));
        group.MapGet("Keys/Primary/ValueDisplayOptions", (HttpContext http, CompanyDatabase db) =>
            Answer(OffsetRequest(http.Request.Query), new IGetOffsetBasedSubsetRequestValidator<TEntity>(), request =>
                Query(http, db, request, request.Offset, request.Limit).Results.ToDictionary(x => Key(x, json: false), display)));
        group.MapGet("Fields/ValueOptions/{field}", (string field, HttpContext http, CompanyDatabase db) => FieldOptions(field, http, db));
        group.MapGet("Filter/Single/ValueDisplayOptions", (HttpContext http, CompanyDatabase db) =>
            FieldOptions(http.Request.Query["Field"], http, db));
        if (formOptions is not null)
            group.MapGet("Form/ByPrimaryKey/{keys}", (string keys, HttpContext http, CompanyDatabase db) =>
                Json(Rows(http, db).FirstOrDefault(x => Key(x, json: true) == keys) is { } data
                    ? new FormDto<TEntity>(data, formOptions())
                    : null));
    }

    /// <summary>The distinct values of one field of the company's rows, each with its display.</summary>
    private IResult FieldOptions(string field, HttpContext http, CompanyDatabase db) =>
        Answer(() => new GetFieldRequest<TEntity>(field), new IGetFieldRequestValidator<TEntity>(), request =>
        {
            var select = request.GetFieldExpression().Compile();
            var options = new Dictionary<string, string>();
            foreach (var value in Rows(http, db).Select(select).Where(x => x is not null))
            {
                var option = value is ValueDisplay<int> valueDisplay
                    ? (Value: valueDisplay.Value.ToString(CultureInfo.InvariantCulture), valueDisplay.Display)
                    : (Value: Convert.ToString(value, CultureInfo.InvariantCulture), Display: Convert.ToString(value, CultureInfo.InvariantCulture));
                options.TryAdd(option.Value, option.Display);
            }
            return options;
        });

    private static Func<GetOffsetBasedSubsetRequest<TEntity>> OffsetRequest(IQueryCollection query) => () =>
        new GetOffsetBasedSubsetRequest<TEntity>(Number(query["Offset"]), Number(query["Limit"]), query["IncludeFields"].ToArray(),
            (string)query["Filter"], query["Sorting"].SelectMany(x => JsonSerializer.Deserialize<List<ISortCondition<TEntity>>>(x, SortingOptions)).ToList());

    private static Func<GetPageBasedSubsetRequest<TEntity>> PageRequest(IQueryCollection query) => () =>
        new GetPageBasedSubsetRequest<TEntity>(Number(query["PageIndex"]), Number(query["PageSize"]), query["IncludeFields"].ToArray(),
            (string)query["Filter"], query["Sorting"].Select(x => JsonSerializer.Deserialize<ISortCondition<TEntity>>(x, SortingOptions)).ToList());

    /// <summary>400 when the request can't be built or fails its validator, else the answer as JSON.</summary>
    private static IResult Answer<TRequest>(Func<TRequest> build, IValidator<TRequest> validator, Func<TRequest, object> answer)
    {
        TRequest request;
        try
        {
            request = build();
        }
        catch (Exception error)
        {
            return Results.ValidationProblem(new Dictionary<string, string[]> { [""] = new[] { error.Message } });
        }
        var validation = validator.Validate(request);
        if (!validation.IsValid)
            return Results.ValidationProblem(validation.ToDictionary());
        return Results.Json(answer(request));
    }

    /// <summary>The value as JSON; a record not found is written as JSON null.</summary>
    private static IResult Json(object value) => value is null ? Results.Text("null", "application/json") : Results.Json(value);

    private (List<TEntity> Results, int TotalResultCount, int TotalCount) Query(HttpContext http, CompanyDatabase db, IGetRequest<TEntity> request, int offset, int limit)
    {
        var rows = Rows(http, db);
        var query = rows.AsQueryable();
        if (request.GetFilterExpression() is { } filter)
            query = query.Where(filter);
        var totalResultCount = query.Count();
        query = SortingQueryableHelper<TEntity>.ApplySorting(query, request.Sorting).Skip(offset);
        // A limit of 0 asks for every row from the offset on.
        if (limit > 0)
            query = query.Take(limit);
        return (query.ToList(), totalResultCount, rows.Count);
    }

    private List<TEntity> Rows(HttpContext http, CompanyDatabase db) => load(db, Sessions.Of(http).DittaId);

    private static string Key(TEntity entity, bool json) =>
        string.Join(",", entity.GetPrimaryKeyValues().Select(x => json ? JsonSerializer.Serialize(x) : Convert.ToString(x, CultureInfo.InvariantCulture)));

    private static int Number(string value) => string.IsNullOrEmpty(value) ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
}
