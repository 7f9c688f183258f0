/*
 * Covers brand lookups, lists with or without a VehicleModelType filter, and a save that returns
 * nothing.
 */
using Wheeler.BusinessObject;
using Wheeler.Entities;

namespace Wheeler.WebApi.Client.V1.Admin;

public interface IBrandClient
{
    Task<Brand?> Get(short id);
    Task<List<Brand>?> List();
    Task<List<Brand>?> ListWithActive();
    Task<List<Brand>?> List(VehicleModelType type);
    Task<List<Brand>?> ListWithActive(VehicleModelType type);
    Task CreateOrUpdate(Brand brand);
}
