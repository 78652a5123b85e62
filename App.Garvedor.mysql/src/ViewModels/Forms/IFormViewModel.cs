/*
 * Contract for a view model built on free-form TFormData rather than a keyed entity. It loads the
 * form data, validates it through a FluentValidation IValidator and submits it, reporting a failed
 * submit as Result<bool>. FieldNamesToPropertyNamesMap pairs form field names with property names.
 * The ref hooks let handlers swap the whole FormData after load or before submit.
 */
using System.Collections.Generic;
using FluentValidation;
using LanguageExt.Common;
using App.Garvedor.mysql.Models.Validation;
using App.Garvedor.mysql.ViewModels.Options;

namespace App.Garvedor.mysql.ViewModels.Forms
{
	public interface IFormViewModel<TFormData> : IViewModelHasFieldOptions where TFormData : class
	{
		delegate void AfterLoadCallback<T>(ref T e);
		delegate void BeforeSubmitCallback<T>(ref T e);

		AfterLoadCallback<TFormData> AfterLoadHandler { get; }
		BeforeSubmitCallback<TFormData> BeforeSubmitHandler { get; }

		TFormData FormData { get; set; }

		IValidator<TFormData> SubmitValidator { get; }

		bool DataSetChanged { get; }

		Dictionary<string, string> FieldNamesToPropertyNamesMap { get; }

		ValidationResultCollection ValidationResult { get; }

		void ClearValidationResult();

		TFormData InitializeNew();

		bool HasPendingChanges();

		bool LoadData();
		bool LoadData(IDictionary<string, string> parameters);
		bool LoadFormData();

		Result<bool> Submit();

		bool Validate();
	}

}
