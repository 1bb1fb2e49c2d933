/*
 * Base class of the XML root class of every eSocial event ([XmlRoot("eSocial")]). It has no public
 * members, so XmlSerializer emits nothing of its own.
 */
using System;

namespace Dominio.Base.Eventos.Entidades
{
    [Serializable]
    public class EventoDoeSocial
    {
    }
}
