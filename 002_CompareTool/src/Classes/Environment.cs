/*
 * Reports whether Access is present by checking that the "Access.Application" COM ProgID resolves
 * to a type.
 */
using System;

namespace CompareTool.Classes;

public class Environment
{
    public static bool IsAccessInstalled()
    {

        var accessType = Type.GetTypeFromProgID("Access.Application");
        return accessType != null;
    }
}
