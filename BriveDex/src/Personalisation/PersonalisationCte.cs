/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace BriveDex.Personalisation
{
    public class PersonalisationCte
    {
        public PersonalisationCte()
        {
        }
    }
}
