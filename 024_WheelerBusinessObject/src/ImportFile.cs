/*
 * Holds one imported file as a raw byte array together with its content date and an optional
 * import date, and maps it to and from ImportFileEntity. The entity constructor copies the stored
 * fields. The byte/date constructor starts a new, unsaved file whose Id stays 0 and whose
 * ImportDate stays null. This is the only class shown that installs no ValidationService.
 */
using DaldeZo.Library.Notify;
using Wheeler.BusinessObject.Resources;
using Wheeler.BusinessObject.Validation;
using Wheeler.Entities;
using System;
using System.ComponentModel.DataAnnotations;

namespace Wheeler.BusinessObject
{
    public class ImportFile : BaseBusinessObject<ImportFileEntity>
    {
        #region Constructor

        public ImportFile() : base()
        {
        }

        /// <summary>
        /// Chains to base(entity) instead of this(), so any setup the default constructor gains
        /// later will not run on this path.
        /// </summary>
        public ImportFile(ImportFileEntity entity) : base(entity)
        {
            Id = entity.Id;
            Content = entity.Content;
            ContentDate = entity.ContentDate;
            ImportDate = entity.ImportDate;
        }
        /// <summary>
        /// Chains to the default constructor, so Id keeps 0 and ImportDate keeps null until
        /// assigned.
        /// </summary>
        public ImportFile(byte[] content, DateTime contentDate) : this()
        {
            Content = content;
            ContentDate = contentDate;
        }

        #endregion

        #region Properties

        public int Id { get; set; }

        private byte[] content;

        public byte[] Content
        {
            // Returns the stored array itself, so callers that change its bytes change this
            // object's content.
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Security", "CA1819:Properties must not return arrays", Justification = "<Pending>")]
            get { return content; }
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
            set { this.Set(ref content, value, nameof(Content)); }
        }

        private DateTime contentDate;

        [Display(Name = "ContentDate_Display", ResourceType = typeof(ImportFileResource))]
        public DateTime ContentDate
        {
            get => contentDate;
            set => this.Set(ref contentDate, value, nameof(ContentDate));
        }

        private DateTime? importDate;

        [Display(Name = "ImportDate_Display", ResourceType = typeof(ImportFileResource))]
        public DateTime? ImportDate
        {
            get { return importDate; }
            set { this.Set(ref importDate, value, nameof(ImportDate)); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes Content along as the same array reference, together with the base CreatedDate and
        /// UpdatedDate.
        /// </summary>
        public override ImportFileEntity CreateEntity()
        {
            return new ImportFileEntity
            {
                Id = Id,
                Content = Content,
                ContentDate = ContentDate,
                ImportDate = ImportDate,
                CreatedDate = CreatedDate,
                UpdatedDate = UpdatedDate
            };
        }

        #endregion
    }
}
