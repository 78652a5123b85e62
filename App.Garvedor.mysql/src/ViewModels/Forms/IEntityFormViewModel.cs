/*
 * Contract for a view model that loads, validates, saves and deletes a single TEntity, keeping
 * Item next to ItemOriginal and exposing permission flags and field options. The hook delegates
 * take the entity by ref, so a handler can replace the whole instance, not just change it, after
 * load or before insert, update or delete.
 */
using System.Collections.Generic;
using LanguageExt.Common;
using AlveRen;
using AlveRen.Domain.SeedWork.Metadata;
using App.Garvedor.mysql.Models.Validation;
using App.Garvedor.mysql.ViewModels.Options;

namespace App.Garvedor.mysql.ViewModels.Forms
{
	public interface IEntityFormViewModel<TEntity> : IViewModelHasFieldOptions where TEntity : class
	{
		delegate void AfterLoadCallback<T>(ref T e);
		delegate void BeforeInsertCallback<T>(ref T e);
		delegate void BeforeUpdateCallback<T>(ref T e);
		delegate void BeforeDeleteCallback<T>(ref T e);

		AfterLoadCallback<TEntity> AfterLoadHandler { get; }
		BeforeInsertCallback<TEntity> BeforeInsertHandler { get; }
		BeforeUpdateCallback<TEntity> BeforeUpdateHandler { get; }
		BeforeDeleteCallback<TEntity> BeforeDeleteHandler { get; }

		IKey<TEntity> PrimaryKey { get; }

		TEntity Item { get; set; }

		TEntity ItemOriginal { get; }

		bool CanRead { get; }
		bool CanCreate { get; }
		bool CanEdit { get; }
		bool CanDelete { get; }

		bool DataSetChanged { get; }

		ValidationResultCollection ValidationResult { get; }

		void ClearValidationResult();

		bool DeleteItem();

		TEntity InitializeNew();

		bool HasPendingChanges();

		/// <summary>
		/// Loading reports failure through Result&lt;bool&gt;, while saving and deleting return
		/// plain bools.
		/// </summary>
		Result<bool> LoadData();
		Result<bool> LoadData(IDictionary<string, string> parameters);

		bool SaveItem();

		bool Validate();
	}

}
