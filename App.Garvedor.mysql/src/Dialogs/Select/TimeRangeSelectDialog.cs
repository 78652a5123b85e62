/*
 * Edits a start and an end time. The two text fields are filled from the constructor's values, and
 * touching either opens a time picker for it. The confirm button parses both field texts back into
 * TimeSpans, raises Selected and closes. Cancel and the title's right button only close. StartTime
 * and EndTime are set only by the constructor, so confirmation reads the field texts, not these
 * properties.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using App.Garvedor.mysql.Helpers;
using AlveRen.GarveDor.Domain.Helpers;

namespace App.Garvedor.mysql.Dialogs.Select
{
	public class TimeRangeSelectDialog : BaseDialog
	{
		public class TimeRangeSelectedEventArgs : EventArgs
		{
			public TimeRangeSelectedEventArgs(TimeSpan startTime, TimeSpan endTime)
			{
				this.StartTime = startTime;
				this.EndTime = endTime;
			}
			
			public TimeSpan StartTime { get; }
			
			public TimeSpan EndTime { get; }
		}

		public event EventHandler<TimeRangeSelectedEventArgs> Selected;

		protected TextView fieldStartTime;
		protected TextView fieldEndTime;

		protected override int DialogContentResourceId => Resource.Layout.modal_time_range_select;
		protected override int TitleResourceId => Resource.String.modal_time_range_select_title;

		// Mostra il pulsante Conferma, uso questo pulsante perchè devo
		// farcirci sopra un OnClick manuale diverso da quello standard del dialog
		protected override bool ButtonCenterVisible => true;
		protected override int ButtonCenterTextResourceId => Resource.String.modal_time_range_select_button_confirm_text;
		protected override EventHandler ButtonCenterOnClick => (sender, eventArgs) =>
		{
			// Each text goes through ParseTimeSpanOrDefault, so text that cannot be parsed becomes
			// that helper's fallback value instead of an error.
			var result = new TimeRangeSelectedEventArgs(
				startTime: this.fieldStartTime.Text.ParseTimeSpanOrDefault(),
				endTime: this.fieldEndTime.Text.ParseTimeSpanOrDefault()
			);
			
			this.Selected?.Invoke(this, result);
			
			this.Dismiss();
		};

		// Mostra il pulsante Cancella
		protected override bool ButtonLeftVisible => true;
		protected override int ButtonLeftTextResourceId => Resource.String.basedrawer_button_cancel_text;
		protected override EventHandler ButtonLeftOnClick => (sender, eventArgs) =>
		{
			this.Dismiss();
		};
		
		// Nasconde il pulsante destro
		protected override bool ButtonRightVisible => false;
		/// <summary>
		/// The right button is hidden, so it needs no text resource.
		/// </summary>
		protected override int ButtonRightTextResourceId => 0;
		/// <summary>
		/// The title's right button closes without raising Selected.
		/// </summary>
		protected override EventHandler ButtonTitleRightOnClick => (sender, eventArgs) =>
		{
			this.Dismiss();
		};

		public TimeRangeSelectDialog(Context context, TimeSpan startTime, TimeSpan endTime) : base(context)
		{
			this.StartTime = startTime;
			this.EndTime = endTime;
		}

		/// <summary>
		/// Get-only and set once in the constructor; they seed the fields, and the pickers always
		/// start from these values, not from what the fields currently show.
		/// </summary>
		public TimeSpan StartTime { get; }
		
		public TimeSpan EndTime { get; }

		protected virtual void BindDataToView()
		{
			// FormatTime output has to be readable by ParseTimeSpanOrDefault for an unchanged
			// field to confirm the same time.
			this.fieldStartTime.Text = FormatHelper.FormatTime(this.StartTime);
			this.fieldEndTime.Text = FormatHelper.FormatTime(this.EndTime);
		}
		
		protected override void InitializeView()
		{
			base.InitializeView();

			this.fieldStartTime = FindViewById<TextView>(Resource.Id.modal_time_range_select_field_start_time);
			this.fieldEndTime = FindViewById<TextView>(Resource.Id.modal_time_range_select_field_end_time);

			// Both fields share one Touch handler, which tells them apart by view id.
			this.fieldStartTime.Touch += TimePickerOnTOuch;
			this.fieldEndTime.Touch += TimePickerOnTOuch;
		}

		private void TimePickerOnTOuch(object sender, View.TouchEventArgs eventArgs)
		{
			var textview = (TextView) sender;

			// Acting only on finger-up opens a single picker per tap; the field id decides which
			// initial time and title the picker gets.
			if (eventArgs.Event.Action == MotionEventActions.Up)
			{
				if (textview.Id == Resource.Id.modal_time_range_select_field_end_time)
				{
					TimePickerHelper.TimeFieldOnClick(this.Context, textview, this.EndTime, Context.GetString(Resource.String.modal_time_range_select_field_end_time_modal_title));
				}
				else if (textview.Id == Resource.Id.modal_time_range_select_field_start_time)
				{
					TimePickerHelper.TimeFieldOnClick(this.Context, textview, this.StartTime, Context.GetString(Resource.String.modal_time_range_select_field_start_time_modal_title));
				}
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			
			// InitializeView has to run before BindDataToView, because binding writes to the
			// fields it looks up.
			InitializeView();
			BindDataToView();
		}
	}
}
