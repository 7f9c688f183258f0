/*
 * Represents a priced service for a customer group, optionally tied to an ecobox and a service
 * type, and maps it to and from ServiceEntity. Loading from an entity copies the stored fields and
 * derives TaxAndVat once from ExTax and Vat. The setters never recompute it, so changing ExTax or
 * Vat later leaves TaxAndVat at its earlier value unless it is assigned too. CreateEntity writes
 * back only the ids and stored values, not TaxAndVat or the ServiceType and Ecobox objects. Clone
 * builds a new Service from a given one.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
  public class Service : BaseBusinessObject<ServiceEntity>
  {
    private int customerGroupId;
    private Ecobox ecobox;
    private int? ecoboxId;
    private float? exTax;
    private int id;
    private ServiceType serviceType;
    private int? serviceTypeId;
    private float? taxAndVat;
    private float? vat;
    private VehicleMode? vehicleMode;

    public Service()
    {
      ValidationService = new ServiceValidation();
    }

    public Service(ServiceEntity entity) : base(entity)
    {
      ValidationService = new ServiceValidation();
      Id = entity.Id;
      CreatedDate = entity.CreatedDate;
      ExTax = entity.ExTax;
      ServiceTypeId = entity.ServiceTypeId;
      UpdatedDate = entity.UpdatedDate;
      Vat = entity.Vat;
      EcoboxId = entity.EcoboxId;
      CustomerGroupId = entity.CustomerGroupId;
      if (ExTax != null && Vat != null)
      {
        // Vat is a percentage: ExTax 100 and Vat 20 give 100 * (1 + 20 / 100) = 120. If either is
        // null, TaxAndVat keeps its default of null.
        TaxAndVat = ExTax * (1 + (Vat / 100F));
      }
      // Assigns the field directly rather than through the VehicleMode setter, so Set is not
      // called for it.
      this.vehicleMode = entity.VehicleMode;
    }

    public int CustomerGroupId
    {
      get { return customerGroupId; }
      set { Set(ref customerGroupId, value, nameof(CustomerGroupId)); }
    }

    public Ecobox Ecobox
    {
      get { return ecobox; }
      set { Set(ref ecobox, value, nameof(Ecobox)); }
    }

    public int? EcoboxId
    {
      get { return ecoboxId; }
      set { Set(ref ecoboxId, value, nameof(EcoboxId)); }
    }

    public float? ExTax
    {
      get { return exTax; }
      set { Set(ref exTax, value, nameof(ExTax)); }
    }

    public int Id
    {
      get { return id; }
      set { Set(ref id, value, nameof(Id)); }
    }

    public ServiceType ServiceType
    {
      get { return serviceType; }
      set { Set(ref serviceType, value, nameof(ServiceType)); }
    }

    public int? ServiceTypeId
    {
      get { return serviceTypeId; }
      set { Set(ref serviceTypeId, value, nameof(ServiceTypeId)); }
    }

    public float? TaxAndVat
    {
      get { return taxAndVat; }
      set { Set(ref taxAndVat, value, nameof(TaxAndVat)); }
    }

    public float? Vat
    {
      get { return vat; }
      set { Set(ref vat, value, nameof(Vat)); }
    }
    
    public VehicleMode? VehicleMode
    {
      get { return vehicleMode; }
      set { Set(ref vehicleMode, value, nameof(VehicleMode)); }
    }

    /// <summary>
    /// Reads only from the argument and never from this instance. The new object refers to the same
    /// ServiceType instance as the source rather than a new one.
    /// </summary>
    public Service Clone(Service service)
    {
      return new Service
      {
        CreatedDate = service.CreatedDate,
        CustomerGroupId = service.CustomerGroupId,
        EditedBy = service.EditedBy,
        ExTax = service.ExTax,
        Id = service.Id,
        ServiceType = service.ServiceType,
        ServiceTypeId = service.ServiceTypeId,
        TaxAndVat = service.TaxAndVat,
        UpdatedDate = service.UpdatedDate,
        ValidationService = service.ValidationService,
        Vat = service.Vat,
        Ecobox = service.Ecobox,
        EcoboxId = service.EcoboxId,
        VehicleMode = service.VehicleMode
      };
    }

    public override ServiceEntity CreateEntity()
    {
      ServiceEntity serviceEntity = new ServiceEntity();
      serviceEntity.CreatedDate = this.CreatedDate;
      serviceEntity.ExTax = this.ExTax;
      serviceEntity.ServiceTypeId = this.ServiceTypeId;
      serviceEntity.UpdatedDate = this.UpdatedDate;
      serviceEntity.Vat = this.Vat;
      serviceEntity.Id = this.Id;
      serviceEntity.CustomerGroupId = this.CustomerGroupId;
      serviceEntity.EcoboxId = this.EcoboxId;
      // Uses the vehicleMode field, which the VehicleMode getter also returns.
      serviceEntity.VehicleMode = this.vehicleMode;

      return serviceEntity;
    }
  }
}
