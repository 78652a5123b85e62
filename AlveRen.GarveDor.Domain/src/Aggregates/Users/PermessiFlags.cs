/*
 * Permission bits in which Scrittura, 3, contains the bit of Lettura, so HasFlag(Lettura) is true
 * for write permission as well.
 */
using System;


using System.ComponentModel.DataAnnotations;

using System.Text.Json.Serialization;

using AlveRen.GarveDor.Domain.Resources;

namespace AlveRen.GarveDor.Domain.Aggregates.Users
{
    [Flags]
    public enum PermessiFlags : int
	{
        Nessuno = 0,
		Lettura = 1, // binario: 01
		Scrittura = 3 // binario: 11
	}
}
