/*
 * Access roles stored as Int16, numbered from Guest 0 to SeniorAdmin 3.
 */
using System;

namespace SelreFen.Application.Core {
    public enum Roles : Int16 {
        Guest,
        User,
        Admin,
        SeniorAdmin
    }
}
