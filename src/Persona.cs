/*
 * One audience type on a platform, with traffic_ratio as its share of the platform's traffic. The
 * program list is read from the first girl's program options, so girl_datas must not be empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class Persona : ActorData
{
    public PersonaType type;
    public float traffic_ratio;

    public Persona (PersonaType t)
    {
        type = t;
    }

    public List<string> get_persona_need_program_names ()
    {
        List<string> program_names = new List<string> ();
        foreach (LiveProgramData li_data in Globals.self.girl_datas [0].live_programs.options)
        {
            if (li_data.attractive_persona_types.Contains (this.type))
            {
                program_names.Add (li_data.program.ToString ());
            }
        }
        return program_names;
    }
}
