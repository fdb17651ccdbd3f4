/*
 * Request and response envelopes for the service layer. Search requests derive from ApiRequest,
 * which supplies an optional Id and paging, and add nullable filter fields. ServiceResponse keeps
 * ResponseMessage entries in a private list and derives Messages, Warnings, Errors and Success
 * from it by MessageType; ServiceResponse<T> adds a typed payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talmetra.Mobile.OTHVAC.Requests
{
    public class ApiRequest
    {
        /// <summary>
        /// A request that never sets paging carries PageIndex 0 and PageSize int.MaxValue, a single
        /// page as large as an int allows.
        /// </summary>
        private int _pageSize = int.MaxValue;
        public int? Id { get; set; }
        public int PageIndex { get; set; }
        public int PageSize
        {
            get => _pageSize;
            set => _pageSize = value;
        }
    }

    public class ApiRequest<T> : ApiRequest
    {
        public T Data { get; set; }
    }

    public class BuildingSearchRequest : ApiRequest
    {
        public string Name { get; set; }
        public int? CustomerId { get; set; }
        public int? BuildingId { get; set; }
        public int? TenantId { get; set; }
        public int? EmsDeviceControllerId { get; set; }
        public string CustomerName { get; set; }
        public string TimeZoneId { get; set; }
        public bool ShowHidden { get; set; }
        
        public string TenantName { get; set; }
        public int? BuildingGroupId { get; set; }
        public string BuildingGroupName { get; set; }
        public int? HolidayId { get; set; }
    }

    /// <summary>
    /// This request does not derive from ApiRequest, so it carries no Id or paging fields.
    /// </summary>
    public class CalculateEstimatedCostRequest
    {
        public int? ScheduledRequestId { get; set; }
        public int? LeaseAreaId { get; set; }
        public DateTime Start { get; set; }
        public double Duration { get; set; }

    }

    public class ResponseMessage
    {
        public ResponseMessage() { }
        /// <summary>
        /// MessageType has no setter in this class, so this constructor is where a message gets its
        /// type; one built with the parameterless constructor keeps the enum's default value.
        /// </summary>
        public ResponseMessage(MessageType messageType)
            : this()
        {
            MessageType = messageType;
        }

        public virtual string MessageCode { get; set; }
        public virtual string Message { get; set; }
        public virtual string Description { get; set; }
        public virtual MessageType MessageType { get; }
    }

    public class ScheduledRequestSearchRequest : ApiRequest
    {
        public Models.Enums.ScheduledRequestType? ScheduledRequestType { get; set; }        
        public Models.Enums.DisableServiceType? DisableServiceType { get; set; }
        /// <summary>
        /// Unlike the lists in the models, this one is not initialized, so it is null until a
        /// caller assigns it.
        /// </summary>
        public List<Models.Enums.ScheduledRequestStatusComputed> ScheduledRequestStatuses { get; set; }
        public int? LeaseAreaId { get; set; }
        public int? LeaseId { get; set; }
        public int? TenantId { get; set; }
        public int? BuildingId { get; set; }
        public int? CustomerId { get; set; }
        public string LeaseAreaName { get; set; }
        public string LeaseName { get; set; }        
        public string TenantName { get; set; }
        public string BuildingName { get; set; }
        public string CustomerName { get; set; }
        public string Name { get; set; }
        public bool ShowHidden { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }

    }

    public class ServiceResponse
    {
        private readonly List<ResponseMessage> _internalMessages = new List<ResponseMessage>();
        public ServiceResponse() { }

        public virtual bool Success
        {
            get
            {
                // Only Error messages make a response fail. A response holding one Warning and no
                // Error gives Success true, Warnings of length 1 and Errors null.
                return Errors == null;
            }
        }

        /// <summary>
        /// Returns null rather than an empty array when there are no messages, and Warnings and
        /// Errors follow the same rule, so callers must null-check before reading Length.
        /// </summary>
        public virtual ResponseMessage[] Messages
        {
            get
            {
                if (_internalMessages.Any())
                {
                    return _internalMessages.ToArray();
                }
                else
                {
                    return null;
                }
            }
        }

        public virtual ResponseMessage[] Warnings
        {
            get
            {
                var warnings = _internalMessages.Where(m => m.MessageType == MessageType.Warning);
                if (warnings.Any())
                {
                    return warnings.ToArray();
                }
                else
                {
                    return null;
                }
            }
        }

        public virtual ResponseMessage[] Errors
        {
            get
            {
                // Each read re-filters the internal list and builds a new array, so two reads
                // return different array instances.
                var errors = _internalMessages.Where(m => m.MessageType == MessageType.Error);
                if (errors.Any())
                {
                    return errors.ToArray();
                }
                else
                {
                    return null;
                }
            }
        }
    }

    public class ServiceResponse<T> : ServiceResponse
    {
        public ServiceResponse() { }

        public T Data { get; set; }
    }

    public class TenantSearchRequest : ApiRequest
    {
        public int? CustomerId { get; set; }
        public int? BuildingId { get; set; }
        public int? TenantId { get; set; }
        public string Name { get; set; }
        public string CustomerName { get; set; }
        public bool ShowHidden { get; set; }
        public string BuildingName { get; set; }
        public int? BuildingGroupId { get; set; }
        public string BuildingGroupName { get; set; }
    }
}
