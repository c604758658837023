// Stand-in for the maker's in-house library (Infra.Standardy): the interface that every domain
// class (Kategorie, Posilki, WydanieNext, ...) implements.
namespace Infra.Standardy
{
    /// <summary>
    /// A domain class: an object found by its key, a check of a key, a description and the key
    /// of the current object.
    /// </summary>
    public interface IKlasaDziedzinowa
    {
        IKlasaDziedzinowa I_PobierzObiekt(string klucz);
        bool I_SprawdzPoprawnosc(string klucz);
        string I_PobierzOpis(string klucz);
        string I_DajKlucz();
    }
}
