/*
 * Serializable data classes for people, players, medical staff and games, marked with DataContract
 * so each DataMember property crosses a serializer boundary. Jugador and PersonalMedico inherit
 * Persona's identity and credential fields and add their own. Partida links a game to its Jugador
 * list and tracks its dates, finished flag, score and difficulty. None of the classes validate
 * values; they only hold them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace Entidades
{
    [DataContract]
    public class Persona{

        /// <summary>
        /// Each new instance gets a fresh Guid from this initializer. The DataContractSerializer
        /// does not run initializers when it reads an object, so a deserialized Id comes only from
        /// the data.
        /// </summary>
        private Guid id = System.Guid.NewGuid();
        [DataMember]
        public Guid Id{
            get {return id; }
            set {id = value; }
        }

        /// <summary>
        /// Strings in Persona start empty rather than null, so a new instance can be read without
        /// null checks.
        /// </summary>
        private string login = string.Empty;
        [DataMember]
        public string Login {
            get { return login; }
            set { login = value; }
        }

        private string nombre = string.Empty;
        [DataMember]
        public string Nombre{
            get {return nombre; }
            set {nombre = value; }
        }

        private string apellidos = string.Empty;
        [DataMember]
        public string Apellidos
        {
            get { return apellidos; }
            set { apellidos = value; }
        }

        private string password = string.Empty;
        [DataMember]
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

     
    }


    [DataContract]
    public class Jugador : Persona{

        private int dificultad = 0;
        [DataMember]
        public int Dificultad
        {
            get { return dificultad; }
            set { dificultad = value; }
        }

    }

    [DataContract]
    public class Partida
    {
        private Guid id = System.Guid.NewGuid();
        [DataMember]
        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The start time is captured once, at construction, as text in the current culture's
        /// format. Parsing it back depends on the culture that wrote it.
        /// </summary>
        private string fechaInicio = System.DateTime.Now.ToString();
        [DataMember]
        public string FechaInicio
        {
            get { return fechaInicio; }
            set { fechaInicio = value; }
        }

        /// <summary>
        /// Unlike FechaInicio, this stays null until the game ends and a caller sets it.
        /// </summary>
        private string fechaFin;
        [DataMember]
        public string FechaFin
        {
            get { return fechaFin; }
            set { fechaFin = value; }
        }

        /// <summary>
        /// The list is created eagerly so players can be added to a new game at once. The setter
        /// replaces the list and can set it to null.
        /// </summary>
        private List<Jugador> jugadores = new List<Jugador>();
        [DataMember]
        public List<Jugador> Jugadores
        {
            get { return jugadores; }
            set { jugadores = value; }
        }

        private bool finalizada = false;
        [DataMember]
        public bool Finalizada
        {
            get { return finalizada; }
            set { finalizada = value; }
        }

        private int puntuacion;
        [DataMember]
        public int Puntuacion
        {
            get { return puntuacion; }
            set { puntuacion = value; }
        }

        private int dificultad = 0;
        [DataMember]
        public int Dificultad
        {
            get { return dificultad; }
            set { dificultad = value; }
        }

    }

    [DataContract]
    public class PersonalMedico : Persona
    {

        /// <summary>
        /// Centro and Email have no initializer and stay null until set.
        /// </summary>
        private string centro;
        [DataMember]
        public string Centro
        {
            get { return centro; }
            set { centro = value; }
        }

        private string email;
        [DataMember]
        public string Email
        {
            get { return email; }
            set { email = value; }
        }


    }
}
