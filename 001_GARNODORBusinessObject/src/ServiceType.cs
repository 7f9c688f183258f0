/*
 * Pairs an id with a ServiceName and a ServiceTypeEnum value and maps it to and from
 * ServiceTypeEntity. The entity's ServiceType member becomes the ServiceTypeEnum property here,
 * and CreateEntity writes it back to that same member. CreateEntity also carries CreatedDate and
 * UpdatedDate. The entity constructor sets every value through the property setters.
 */
using GARNODOR.Entities;
using GARNODOR.BusinessObject.Validation;

namespace GARNODOR.BusinessObject
{
  public class ServiceType : BaseBusinessObject<ServiceTypeEntity>
  {
    private int id;
    private ServiceName serviceName;
    private ServiceTypeEnum serviceTypeEnum;

    public ServiceType()
    {
      ValidationService = new ServiceTypeValidation();
    }

    public ServiceType(ServiceTypeEntity entity) : base(entity)
    {
      ValidationService = new ServiceTypeValidation();
      Id = entity.Id;
      // The entity member named ServiceType holds the enum value, not a ServiceType object.
      ServiceTypeEnum = entity.ServiceType;
      ServiceName = entity.ServiceName;
      CreatedDate = entity.CreatedDate;
      UpdatedDate = entity.UpdatedDate;
    }

    public int Id
    {
      get { return id; }
      set { Set(ref id, value, nameof(Id)); }
    }

    public ServiceName ServiceName
    {
      get { return serviceName; }
      set { Set(ref serviceName, value, nameof(ServiceName)); }
    }

    public ServiceTypeEnum ServiceTypeEnum
    {
      get { return serviceTypeEnum; }
      set { Set(ref serviceTypeEnum, value, nameof(ServiceTypeEnum)); }
    }

    public override ServiceTypeEntity CreateEntity()
    {
      return new ServiceTypeEntity()
      {
        CreatedDate = CreatedDate,
        UpdatedDate = UpdatedDate,
        Id = Id,
        ServiceName = ServiceName,
        ServiceType = ServiceTypeEnum
      };
    }
  }
}
