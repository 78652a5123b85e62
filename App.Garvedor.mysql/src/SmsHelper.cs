using Android.Telephony;
using System.Linq;

/// <summary>
/// Sends a text through the device's default SmsManager, choosing the single-part or multipart call
/// from how the message divides.
/// </summary>
public static class SmsHelper
{
		// 160 is the maximum amount of characters that can be send in 1 message
		public const int MaxSmsMessageLength = 160;

		/// <summary>
		///     Sends an amount of sms to an address using the default
		///     <see cref="SmsManager"/>
		/// </summary>
		/// <param name="phoneNumber">Address to send the message to</param>
		/// <param name="message">Message to send</param>
		public static void SendSms(string phoneNumber, string message)
    {
        SmsManager sms = SmsManager.Default;
        // DivideMessage decides the split, so the 160 constant is never used here and a part can
        // hold fewer characters depending on encoding.
        var dividedMessage = SmsManager.Default.DivideMessage(message);
        // if more then 1 message is needed to reach the last character in the string we use
        // SendMultipartTextMessage else we use SendTextMessage to generate less overhead.
        if (dividedMessage.Count() > 1)
            SmsManager.Default.SendMultipartTextMessage(phoneNumber, null, dividedMessage, null, null);
        else
            sms.SendTextMessage(phoneNumber, null, message, null, null);
    }
}
