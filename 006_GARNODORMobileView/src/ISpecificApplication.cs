/*
 * Declares a single parameterless Finish operation for implementations to supply.
 */
namespace GARNODOR.Mobile.View
{
    public interface ISpecificApplication
    {
        void Finish();
    }
}
