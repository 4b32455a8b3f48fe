/*
 * Builds a medical-staff record and a game with two players, serializes each to indented XML with
 * DataContractSerializer and reads it back. It prints the XML, then prints fields taken from the
 * deserialized copies, so the output shows what the XML carried.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Entidades;

namespace Ejemplo
{
    class Program
    {
        /// <summary>
        /// Generic over T, so one routine handles both entity types; the serializer is built for
        /// typeof(T), so the XML root must match T when it is read back.
        /// </summary>
        static T IdaYVuelta<T>(T objeto)
        {
            var serializador = new DataContractSerializer(typeof(T));
            var texto = new StringWriter();
            // The using block must close before the text is read: disposing the XmlWriter flushes
            // its buffered output into the StringWriter, and reading earlier could see incomplete
            // XML.
            using (var escritor = XmlWriter.Create(texto, new XmlWriterSettings { Indent = true }))
            {
                serializador.WriteObject(escritor, objeto);
            }
            Console.WriteLine(texto);
            using (var lector = XmlReader.Create(new StringReader(texto.ToString())))
            {
                // ReadObject returns object, so the cast restores the static type for the caller.
                return (T)serializador.ReadObject(lector);
            }
        }

        static void Main()
        {
            var medico = new PersonalMedico { Login = "lmora", Nombre = "Luis", Apellidos = "Mora", Password = "secreta", Centro = "Hospital Norte", Email = "luis@ejemplo.es" };
            var partida = new Partida { Dificultad = 2, Puntuacion = 120 };
            partida.Jugadores.Add(new Jugador { Login = "ana", Nombre = "Ana", Apellidos = "Ruiz", Password = "clave", Dificultad = 1 });
            partida.Jugadores.Add(new Jugador { Login = "pepe", Nombre = "Pepe", Apellidos = "Gil", Password = "clave", Dificultad = 3 });

            var medicoLeido = IdaYVuelta(medico);
            var partidaLeida = IdaYVuelta(partida);

            // Iterates the deserialized copy, not the original, so each printed value came through
            // the XML.
            foreach (var jugador in partidaLeida.Jugadores)
            {
                Console.WriteLine("Jugador {0}: {1} {2}, dificultad {3}", jugador.Login, jugador.Nombre, jugador.Apellidos, jugador.Dificultad);
            }
            Console.WriteLine("Personal médico {0}: {1} {2}, {3}, {4}", medicoLeido.Login, medicoLeido.Nombre, medicoLeido.Apellidos, medicoLeido.Centro, medicoLeido.Email);
        }
    }
}
