// Part of the stand-in for the CAD host's API: a part's profile (its catalog name).
namespace Tekla.Structures.Model
{
    public class Profile
    {
        public string ProfileString = string.Empty;

        public static Profile FromString(string profileString)
        {
            return new Profile { ProfileString = profileString };
        }

        public override string ToString()
        {
            return ProfileString;
        }
    }
}
