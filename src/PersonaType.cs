/// <summary>
/// Audience groups. Their names are saved in ini keys and read back with Enum.Parse.
/// </summary>
public enum PersonaType
{
    pupils,
    juniors,
    seniors,
    college_students,
    young_staff,
    mid_ages,
}
