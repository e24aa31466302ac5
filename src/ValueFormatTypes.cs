/*
 * Lists three value formats, numbered 0 to 2 in declared order.
 */
using System;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    public enum ValueFormatTypes
    {
        Integer = 0,
        Float,
        String
    }   
}
