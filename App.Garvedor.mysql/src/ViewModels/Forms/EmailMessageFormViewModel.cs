using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using App.Garvedor.Domain;
using App.Garvedor.mysql.ExtensionMethods;
using App.Garvedor.mysql.Helpers;
using App.Garvedor.mysql.ViewModels.Forms.Models;
using App.Garvedor.mysql.ViewModels.Forms.Validators;
using AlveRen.GarveDor.Domain.Types.Email;
using AlveRen.GarveDor.Services.Dtos.Services.EmailOut;
using LanguageExt.Common;

namespace App.Garvedor.mysql.ViewModels.Forms;

/// <summary>
/// Form for composing an e-mail sent from one of the loaded sender accounts; recipient and
/// attachment lists are de-duplicated on load and on add.
/// </summary>
public class EmailMessageFormViewModel : FormViewModel<EmailMessageFormViewData>
{
    /// <summary>
    /// Filled by LoadEmailAccounts; stays empty if reading the senders fails, so the account
    /// options are then empty too.
    /// </summary>
    protected List<Mittente> emailAccounts = new List<Mittente>();

    public override IFormViewModel<EmailMessageFormViewData>.AfterLoadCallback<EmailMessageFormViewData> AfterLoadHandler
    {
        get => OnAfterLoad;
    }

    /// <summary>
    /// Valore massimo di numeri di allegati
    /// </summary>
    public int AttachmentsMaxCount
    {
        // Fixed at 3 here, while SendEmailNoReply maps up to five attachments; the two limits are
        // independent.
        get => 3;
    }

    /// <summary>
    /// Flag d'uso dell'invio mail senza risposta
    /// </summary>
    public bool UseNoReply { get; set; } = false;

    /// <summary>
    /// Identificativo ditta
    /// </summary>
    public int DittaId
    {
        // Falls back to 1 when the application state is not available.
        get => GarveDorApplication.Instance?.ApplicationState?.DittaId ?? 1;
    }

    /// <summary>
    /// Descrizione ditta
    /// </summary>
    public string NomeDitta
    {
        // Empty string when no option's key matches DittaId; it becomes the sender display name in
        // Submit.
        get => GarveDorApplication.Instance?.ApplicationState?.DittaOptions?
                   .FirstOrDefault(x => x.Key == DittaId.ToString()).Value ?? "";
    }

    /// <inheritdoc />
    public override IEnumerable<string> FieldOptionNames
    {
        get => new List<string> { nameof(EmailMessageFormViewData.EmailAccountId) };
    }

    /// <inheritdoc />
    public EmailMessageFormViewModel(Application application) : base(application)
    {
        SubmitValidator = new EmailMessageFormValidator(application);
    }

    /// <summary>
    /// Carica gli account email disponibili nel database.
    /// </summary>
    public void LoadEmailAccounts()
    {
        try
        {
            // Any failure is swallowed and the previous list is kept, so a later options load can
            // still run.
            emailAccounts = new LeggiMittente().GetList() ?? new List<Mittente>();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Aggiunge percorso file allegato al messaggio
    /// </summary>
    /// <param name="filePath">Percorso del file di allegato</param>
    public void AddAttachmentPath(string filePath)
    {
        if (string.IsNullOrEmpty(filePath))
        {
            return;
        }

        // Adding creates the list lazily, so callers may start from a null list.
        FormData.AttachmentPaths ??= new List<string>();
        foreach (var file in FormData.AttachmentPaths)
        {
            // Ordinal, case-sensitive match: the same path with different casing is added twice.
            if (string.Compare(file, filePath) == 0)
            {
                return;
            }
        }

        // Paths that do not exist at add time are dropped silently; existence is checked again
        // when the attachment is read.
        if (File.Exists(filePath))
        {
            FormData.AttachmentPaths.Add(filePath);
        }
    }

    /// <summary>
    /// Aggiunge il destinatario all'elenco dei destinatari.
    /// </summary>
    /// <param name="email">Indirizzo email del destinatario.</param>
    public void AddRecipient(string email)
    {
        // Invalid or empty addresses are ignored without feedback to the caller.
        if (string.IsNullOrEmpty(email) || !ValidationHelper.IsEmailAddress(email))
        {
            return;
        }

        FormData.Recipients ??= new List<string>();
        // List.Contains is case-sensitive, so addresses differing only in case are both kept.
        if (!FormData.Recipients.Contains(email))
        {
            FormData.Recipients.Add(email);
        }
    }

    /// <summary>
    /// Aggiunge il destinatario all'elenco delle copie conoscenza nascoste.
    /// </summary>
    /// <param name="email">Indirizzo email del destinatario.</param>
    public void AddBccRecipient(string email)
    {
        if (string.IsNullOrEmpty(email) || !ValidationHelper.IsEmailAddress(email))
        {
            return;
        }

        FormData.BccRecipients ??= new List<string>();
        if (!FormData.BccRecipients.Contains(email))
        {
            FormData.BccRecipients.Add(email);
        }
    }

    /// <summary>
    /// Aggiunge il destinatario all'elenco del copie conoscenza.
    /// </summary>
    /// <param name="email">Indirizzo email del destinatario.</param>
    public void AddCcRecipient(string email)
    {
        if (string.IsNullOrEmpty(email) || !ValidationHelper.IsEmailAddress(email))
        {
            return;
        }

        FormData.CcRecipients ??= new List<string>();
        if (!FormData.CcRecipients.Contains(email))
        {
            FormData.CcRecipients.Add(email);
        }
    }

    /// <summary>
    /// Filtra la lista delle email indicata.
    /// </summary>
    /// <param name="emails">Riferimento alla lista delle email da validare.</param>
    protected void FilterEmailList(List<string> emails)
    {
        // Works in place on the caller's list, so the form data sees the result without
        // reassignment.
        if (emails == null || emails.Count <= 0)
        {
            return;
        }

        // Keeps the first occurrence and original order; for example [a, b, a, x] with x invalid
        // becomes [a, b].
        List<string> filteredList = new List<string>();
        foreach (string email in emails)
        {
            // Se l'indirizzo è valido e non compare già nella lista
            if (ValidationHelper.IsEmailAddress(email) && !filteredList.Contains(email))
            {
                filteredList.Add(email);
            }
        }

        // Aggiorna la lista con il valore filtrato
        emails.Clear();
        emails.AddRange(filteredList);
    }

    /// <summary>
    /// Filtra l'elenco dei percorsi dei file di allegati.
    /// </summary>
    /// <param name="attachments">Riferimento alla lista dei percorsi dei file.</param>
    protected void FilterAttachmentPathList(List<string> attachments)
    {
        // Unlike AddAttachmentPath, this does not check that the file exists; GetAttachment skips
        // missing files at send time.
        if (attachments == null || attachments.Count <= 0)
        {
            return;
        }

        List<string> filteredList = new List<string>();
        foreach (string filePath in attachments)
        {
            // Se l'indirizzo non è vuoto o già presente allora la aggiungi alla nuova lista
            if (!string.IsNullOrEmpty(filePath) && !filteredList.Contains(filePath))
            {
                filteredList.Add(filePath);
            }
        }

        // Aggiorna la lista con il valore filtrato
        attachments.Clear();
        attachments.AddRange(filteredList);
    }

    /// <summary>
    /// Restituisce un'istanza coi dati dell'allegato.
    /// </summary>
    /// <param name="filePath">Percorso del file di allegato.</param>
    /// <returns>Istanza valorizzata con i dati del file di allegato.</returns>
    private EmailAttachment GetAttachment(string filePath)
    {
        // Null means skip; GetAttachments drops nulls so a vanished file never reaches the
        // message.
        if (string.IsNullOrEmpty(filePath))
        {
            return null;
        }

        var isFileFound = File.Exists(filePath);
        if (!isFileFound)
        {
            return null;
        }

        EmailAttachment attachment = new EmailAttachment();
        attachment.FileName = Path.GetFileName(filePath);
        // The whole file is read into memory here for each attachment.
        attachment.FileContent = FileHelper.GetFileContent(filePath);
        attachment.MimeType = MimeTypeHelper.GetMimeTypeFromFileExtension(Path.GetExtension(filePath));
        return attachment;
    }

    /// <summary>
    /// Restituisce le istanze coi dati dell'insieme degli allegati in formato EmailAttachment
    /// </summary>
    /// <param name="filePaths">Elenco dei percorsi dei file di allegati</param>
    /// <returns></returns>
    private List<EmailAttachment> GetAttachments(List<string> filePaths)
    {
        // Expects a non-null list; Submit only calls it when the list has items.
        List<EmailAttachment> attachments = new List<EmailAttachment>();
        foreach (string filePath in filePaths)
        {
            EmailAttachment attachment = GetAttachment(filePath);
            if (attachment != null)
            {
                attachments.Add(attachment);
            }
        }

        return attachments;
    }

    /// <summary>
    /// Restituisce il percorso dell'allegato della posizione indicata
    /// </summary>
    /// <param name="position">Posizione indicata</param>
    /// <returns>Percorso del file di allegato della posizione indicata</returns>
    public string GetAttachmentPathByPosition(int position)
    {
        // Out-of-range or missing list yields null instead of throwing.
        if (position < 0 || position >= (FormData?.AttachmentPaths?.Count ?? 0))
        {
            return null;
        }

        return FormData.AttachmentPaths[position];
    }

    /// <inheritdoc />
    public override Result<bool> LoadFieldValueDisplayOptions(string fieldName)
    {
        if (fieldName == nameof(EmailMessageFormViewData.EmailAccountId))
        {
            return LoadFieldValueOptionsEmailAccount();
        }

        return true;
    }

    /// <summary>
    /// Carica le opzioni per l'account di posta elettronica
    /// </summary>
    /// <returns>Opzioni account di posta elettronica caricate</returns>
    public Result<bool> LoadFieldValueOptionsEmailAccount()
    {
        try
        {
            Dictionary<string, string> displayValueDictionary = new Dictionary<string, string>();
            foreach (Mittente emailAccount in emailAccounts)
            {
                // TryAdd keeps the first sender when two share an Id.
                displayValueDictionary.TryAdd(emailAccount.Id.ToString(), emailAccount.Email);
            }

            FieldValueDisplayCollection.AddOptions(
                nameof(EmailMessageFormViewData.EmailAccountId),
                displayValueDictionary);
            return true;
        }
        catch (Exception ex)
        {
            return new Result<bool>(ex);
        }
    }

    /// <inheritdoc />
    public override bool LoadData(IDictionary<string, string> parameters)
    {
        // Initial data from parameters takes priority; otherwise the form starts empty through
        // LoadFormData.
        var formData = GetFormDataFromInitParameters(parameters);
        if (formData != null)
        {
            // The handler runs before FormData is set so the filtering is applied to the data the
            // form will show.
            AfterLoadHandler?.Invoke(ref formData);
            FormData = formData;
            // The snapshot is taken after filtering, so the clean-up alone does not count as a
            // pending change.
            FormDataOriginal = FormData.Clone();
            // Accounts must load before the display options, since the account options are built
            // from them.
            LoadEmailAccounts();
            LoadAllFieldValueDisplayOptions();
            return true;
        }

        return LoadFormData();
    }

    /// <inheritdoc />
    public override bool LoadData()
    {
        // Loads accounts first so the base load builds the sender options from a filled list.
        LoadEmailAccounts();
        return base.LoadData();
    }

    /// <summary>
    /// Operazioni da effettuare dopo il caricamento dei dati della form.
    /// </summary>
    public virtual void OnAfterLoad(ref EmailMessageFormViewData formData)
    {
        FilterEmailList(formData.Recipients);
        FilterEmailList(formData.CcRecipients);
        FilterEmailList(formData.BccRecipients);
        FilterAttachmentPathList(formData.AttachmentPaths);
    }

    /// <summary>
    /// Rimuove l'allegato indicato alla posizione ordinale indicata
    /// </summary>
    /// <param name="position">Posizione ordinale</param>
    public void RemoveAttachment(int position)
    {
        // Invalid positions are ignored silently.
        if (position < 0 || position >= (FormData?.AttachmentPaths?.Count ?? 0))
        {
            return;
        }

        FormData.AttachmentPaths.RemoveAt(position);
    }

    /// <summary>
    /// Invia un messaggio email specificando uno specifico account email
    /// </summary>
    /// <param name="request">Richiesta di invio mail</param>
    /// <returns>Risultato dell'invio della richiesta invio messaggio email</returns>
    public Result<bool> SendEmail(SendEmailRequest request)
    {
        return GarveDorApplication.Instance.ApiServiceContext.EmailOutService.SendEmail(request);
    }

    /// <summary>
    /// Invia un messaggio email privo di risposta
    /// </summary>
    /// <param name="request">Richiesta di invio mail</param>
    /// <returns>Risultato dell'invio della richiesta invio messaggio email</returns>
    public Result<bool> SendEmailNoReply(SendEmailRequest request)
    {
        // When the company is not found the ditta field is left null.
        var dittaItem = new LeggiDitte().GetById(request.DittaId);
        // Crea un oggetto DsSendEmail utilizzando l'oggetto EmailMessage
        DsSendEmail dsSendEmail = new DsSendEmail();

        // Imposta i campi di dsSendEmail

        var emailMessage = request.EmailMessage;

        dsSendEmail.ditta = dittaItem?.Nome_Ditta;
        dsSendEmail.Mittente = emailMessage.Sender.Email;
        dsSendEmail.Oggetto = emailMessage.Subject;
        dsSendEmail.TestoMessaggio = emailMessage.Body;
        dsSendEmail.Destinatari = String.Join(", ", emailMessage.Recipients);
        // Result of clamping to 0..5; the five explicit slots below carry the actual limit, and
        // attachments past the fifth are not sent.
        var attachmentCount = Math.Clamp(emailMessage.Attachments?.Count ?? 0, 0, 5);

        // ElementAtOrDefault gives null for a missing slot, so unused slots keep their default
        // values.
        EmailAttachment attachment1 = emailMessage.Attachments?.ElementAtOrDefault(0);
        EmailAttachment attachment2 = emailMessage.Attachments?.ElementAtOrDefault(1);
        EmailAttachment attachment3 = emailMessage.Attachments?.ElementAtOrDefault(2);
        EmailAttachment attachment4 = emailMessage.Attachments?.ElementAtOrDefault(3);
        EmailAttachment attachment5 = emailMessage.Attachments?.ElementAtOrDefault(4);

        // Imposta i campi degli allegati
        if (attachment1 is not null)
        {
            dsSendEmail.Allegato1 = attachment1.FileContent;
            dsSendEmail.Allegato1Nome = attachment1.FileName;
        }

        if (attachment2 is not null)
        {
            dsSendEmail.Allegato2 = attachment2.FileContent;
            dsSendEmail.Allegato2Nome = attachment2.FileName;
        }

        if (attachment3 is not null)
        {
            dsSendEmail.Allegato3 = attachment3.FileContent;
            dsSendEmail.Allegato3Nome = attachment3.FileName;
        }

        if (attachment4 is not null)
        {
            dsSendEmail.Allegato4 = attachment4.FileContent;
            dsSendEmail.Allegato4Nome = attachment4.FileName;
        }

        if (attachment5 is not null)
        {
            dsSendEmail.Allegato5 = attachment5.FileContent;
            dsSendEmail.Allegato5Nome = attachment5.FileName;
        }

        // The send request is passed by reference to the insert call; its Result is returned
        // unchanged.
        return dsSendEmail.InsEmail(ref dsSendEmail);
    }

    /// <summary>
    /// Effettua l'invio del messaggio email
    /// </summary>
    /// <returns>Risultato dell'invio del messaggio email</returns>
    public override Result<bool> Submit()
    {
        try
        {
            // Old validation messages are cleared before building a new message.
            ClearValidationResult();
            if (BeforeSubmitHandler != null)
            {
                // The handler takes a ref, so it may replace the whole form data object; the copy
                // is written back.
                var formData = FormData;
                BeforeSubmitHandler(ref formData);
                FormData = formData;
            }

            // The sender address is looked up from the displayed options by account id; empty when
            // the id has no option.
            string fromEmail = FieldValueDisplayCollection
                .GetDisplayByValue(nameof(EmailMessageFormViewData.EmailAccountId), FormData.EmailAccountId.ToString(),"") ?? "";

            EmailMessage emailMessage = new EmailMessage
            {
                Sender = new EmailAddress(fromEmail, NomeDitta),
                Recipients = FormData.Recipients,
                CcRecipients = FormData.CcRecipients,
                BccRecipients = FormData.BccRecipients,
                ReplyToList = new List<string> { fromEmail },
                Subject = FormData.Subject,
                Body = FormData.Body,
                Attachments = FormData.AttachmentPaths?.Count > 0
                    ? GetAttachments(FormData.AttachmentPaths)
                    : new List<EmailAttachment>()
            };

            SendEmailRequest request = new SendEmailRequest(DittaId, emailMessage);
            // UseNoReply picks the queued send path; with it false, SendEmail is used.
            return UseNoReply ? SendEmailNoReply(request) : SendEmail(request);
        }
        catch (Exception ex)
        {
            // Any exception becomes a failed Result rather than propagating to the UI.
            return new Result<bool>(ex);
        }
    }
}
