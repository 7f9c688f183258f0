/*
 * Holds one recorded change of a named property: its old and new values, with a Crypted string
 * beside each, mapped to and from PropertyHistoricEntity. Both directions copy the same six
 * fields. The entity constructor goes through the property setters, so every value passes through
 * Set. CreateEntity also carries CreatedDate and UpdatedDate from the base object. No encryption
 * happens here: the Crypted strings are stored and copied exactly as given.
 */
using GARNODOR.BusinessObject.Validation;
using GARNODOR.Entities;

namespace GARNODOR.BusinessObject
{
  public class PropertyHistoric : BaseBusinessObject<PropertyHistoricEntity>
  {
    private int id;
    private string newValue;
    private string newValueCrypted;
    private string oldValue;
    private string oldValueCrypted;
    private string propertyName;

    public PropertyHistoric()
    {
      // The parameterless constructor only attaches the validator; every field stays at its
      // default (0 or null) until set.
      ValidationService = new PropertyHistoricValidation();
    }

    public PropertyHistoric(PropertyHistoricEntity entity) : base(entity)
    {
      ValidationService = new PropertyHistoricValidation();

      Id = entity.Id;
      NewValue = entity.NewValue;
      NewValueCrypted = entity.NewValueCrypted;
      OldValue = entity.OldValue;
      OldValueCrypted = entity.OldValueCrypted;
      PropertyName = entity.PropertyName;
    }

    public int Id
    {
      get { return id; }
      set { Set(ref id, value, nameof(Id)); }
    }

    public string NewValue
    {
      get { return newValue; }
      set { Set(ref newValue, value, nameof(NewValue)); }
    }

    public string NewValueCrypted
    {
      get { return newValueCrypted; }
      set { Set(ref newValueCrypted, value, nameof(NewValueCrypted)); }
    }

    public string OldValue
    {
      get { return oldValue; }
      set { Set(ref oldValue, value, nameof(OldValue)); }
    }

    public string OldValueCrypted
    {
      get { return oldValueCrypted; }
      set { Set(ref oldValueCrypted, value, nameof(OldValueCrypted)); }
    }

    public string PropertyName
    {
      get { return propertyName; }
      set { Set(ref propertyName, value, nameof(PropertyName)); }
    }

    public override PropertyHistoricEntity CreateEntity()
    {
      return new PropertyHistoricEntity()
      {
        Id = Id,
        CreatedDate = CreatedDate,
        UpdatedDate = UpdatedDate,
        NewValue = NewValue,
        NewValueCrypted = NewValueCrypted,
        OldValue = OldValue,
        OldValueCrypted = OldValueCrypted,
        PropertyName = PropertyName
      };
    }
  }
}
