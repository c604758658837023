// Stands in for the proxy of the maker's licence web service (Bravafen.SOLVOVIA.WebService, a SOAP
// client generated from the service's WSDL). There is no licence server here: this one always refuses,
// without any network traffic.
namespace Bravafen.SOLVOVIA
{
    public class WebService
    {
        /// <summary>Days of licence left for "volume id|user"; the answer is always "BRAK" (none).</summary>
        public string obdDajDni(string dane)
        {
            return "BRAK";
        }

        /// <summary>Name registered for "volume id|user"; none is known, so "".</summary>
        public string obdDajNazwe(string dane)
        {
            return "";
        }

        /// <summary>Stores the name in "volume id|user|name"; nothing is stored, so "".</summary>
        public string obdZapiszNazwe(string dane)
        {
            return "";
        }
    }
}
