/*
 * Holds one outgoing request record as an editable object: its address, method, content, status
 * and dates, the housing it belongs to, and a parent request it follows on from. Instances are
 * built either from a stored RequestEntity or from raw values, and CreateEntity turns them back
 * into an entity. Housing and parent are each kept twice, as an object for callers and as a
 * nullable id, and only the ids reach the entity. Every constructor chains to the default one, so
 * each instance carries a RequestValidation.
 */
using EMobility.BusinessObject.Validation;
using EMobility.Entities;
using DaldeZo.Library.Notify;
using System;
using System.ComponentModel.DataAnnotations;

namespace EMobility.BusinessObject
{
    public class Request : BaseBusinessObject<RequestEntity>
    {
        public Request()
        {
            // Both other constructors chain here, so the validator is in place before any property
            // is assigned.
            ValidationService = new RequestValidation();
        }

        /// <summary>
        /// Rebuilds an object from a stored entity. The parent id is copied straight into the
        /// field, leaving Parent null and RetryCount at 0. The housing id is not read from the
        /// entity; it comes from the housing argument through the Housing setter.
        /// </summary>
        public Request(RequestEntity entity, Housing housing) : this()
        {
            Id = entity.Id;
            Uri = entity.Uri;
            Method = entity.Method;
            Content = entity.Content;
            Status = entity.Status;
            Date = entity.Date;
            SuccessDate = entity.SuccessDate;
            RetryDate = entity.RetryDate;

            parentId = entity.ParentId;
            Housing = housing;
        }

        /// <summary>
        /// Builds a new request from raw values. Id, the dates and Housing keep their defaults, so
        /// CreateEntity writes a null HousingId unless Housing is set later.
        /// </summary>
        public Request(string uri, RequestEntityMethodEnum method, string content, RequestEntityStatusEnum status, int? parentId)
            : this()
        {
            Uri = uri;
            Method = method;
            Content = content;
            Status = status;

            this.parentId = parentId;
        }


        #region Properties

        public int Id { get; set; }

        private string uri;
        [Display(Name = nameof(Resources.RequestResource.Uri_Display), ResourceType = typeof(Resources.RequestResource))]
        public string Uri
        {
            get { return uri; }
            set { this.Set(ref uri, value, nameof(Uri)); }
        }

        private RequestEntityMethodEnum method;
        [Display(Name = nameof(Resources.RequestResource.Method_Display), ResourceType = typeof(Resources.RequestResource))]
        public RequestEntityMethodEnum Method
        {
            get { return method; }
            set { this.Set(ref method, value, nameof(Method)); }
        }

        public string MethodDisplay => Method.ToString();

        private string content;
        [Display(Name = nameof(Resources.RequestResource.Content_Display), ResourceType = typeof(Resources.RequestResource))]
        public string Content
        {
            get { return content; }
            set { this.Set(ref content, value, nameof(Content)); }
        }

        private RequestEntityStatusEnum status;
        [Display(Name = nameof(Resources.RequestResource.Status_Display), ResourceType = typeof(Resources.RequestResource))]
        public RequestEntityStatusEnum Status
        {
            get { return status; }
            set { this.Set(ref status, value, nameof(Status)); }
        }

        public string StatusDisplay => Status.ToString();

        private DateTime date;
        [Display(Name = nameof(Resources.RequestResource.Date_Display), ResourceType = typeof(Resources.RequestResource))]
        public DateTime Date
        {
            get { return date; }
            set { this.Set(ref date, value, nameof(Date)); }
        }

        private DateTime? successDate;
        [Display(Name = nameof(Resources.RequestResource.SuccessDateDisplay), ResourceType = typeof(Resources.RequestResource))]
        public DateTime? SuccessDate
        {
            get { return successDate; }
            set { this.Set(ref successDate, value, nameof(SuccessDate)); }
        }

        private DateTime? retryDate;
        [Display(Name = nameof(Resources.RequestResource.RetryDate_Display), ResourceType = typeof(Resources.RequestResource))]
        public DateTime? RetryDate
        {
            get { return retryDate; }
            set { this.Set(ref retryDate, value, nameof(RetryDate)); }
        }

        /// <summary>
        /// Id mirror of Housing, refreshed only by the setter below; CreateEntity reads this field,
        /// not Housing.
        /// </summary>
        private int? housingId;
        private Housing housing;
        [Display(Name = nameof(Resources.RequestResource.Housing_Display), ResourceType = typeof(Resources.RequestResource))]
        public Housing Housing
        {
            get { return housing; }
            set
            {
                // The id is refreshed only when Set reports a change, and assigning null clears
                // it.
                if (this.Set(ref housing, value, nameof(Housing)))
                    housingId = value?.Id;
            }
        }

        /// <summary>
        /// Id mirror of Parent. It can hold a value while Parent is null when the object was built
        /// through a constructor, and it is what CreateEntity stores.
        /// </summary>
        private int? parentId;
        private Request parent;
        public Request Parent
        {
            get { return parent; }
            set
            {
                // On a real change the count is rebuilt from scratch: reset to 0, then raised by
                // one for each ancestor.
                if (this.Set(ref parent, value, nameof(Parent)))
                {
                    parentId = value?.Id;

                    RetryCount = 0;

                    // Example: with this → A → B and B having no parent, the walk adds 1 for A and
                    // 1 for B, so RetryCount ends at 2. Setting Parent to null leaves it at 0.
                    RefreshRetryCount(this);
                }
            }
        }

        /// <summary>
        /// Not written to the entity. It is derived from the Parent chain, and a direct assignment
        /// holds only until Parent next changes.
        /// </summary>
        [Display(Name = nameof(Resources.RequestResource.RetryCount_Display), ResourceType = typeof(Resources.RequestResource))]
        public short RetryCount { get; set; }

        /// <summary>
        /// Both relations leave through their id fields, so an entity built after the entity
        /// constructor keeps the original ParentId even though Parent was never loaded.
        /// </summary>
        public override RequestEntity CreateEntity() => new RequestEntity
        {
            Id = Id,
            Uri = Uri,
            Method = Method,
            Content = Content,
            Status = Status,
            Date = Date,
            SuccessDate = SuccessDate,
            RetryDate = RetryDate,
            ParentId = this.parentId,
            HousingId = housingId
        };

        #endregion Properties


        #region Private Methods

        /// <summary>
        /// Recurses up the chain but always increments this object's counter rather than the
        /// visited request's, so the total equals the number of ancestors above this object.
        /// </summary>
        private void RefreshRetryCount(Request request)
        {
            if (request.Parent != null)
            {
                RetryCount++;

                RefreshRetryCount(request.Parent);
            }
        }

        #endregion Private Methods
    }
}
