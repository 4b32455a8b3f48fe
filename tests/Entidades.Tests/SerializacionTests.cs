/*
 * xUnit tests checking that Jugador, PersonalMedico and Partida come back from a
 * DataContractSerializer round trip with their members intact. IdaYVuelta writes to a
 * MemoryStream, rewinds it and reads the object back. AssertPersona compares the five members the
 * two person types share, and each test then checks the members specific to its type. The Partida
 * test also compares players by index, so it checks their order as well as their count.
 */
using System.IO;
using System.Runtime.Serialization;
using Entidades;
using Xunit;

namespace Entidades.Tests
{
    public class SerializacionTests
    {
        private static T IdaYVuelta<T>(T objeto)
        {
            var serializador = new DataContractSerializer(typeof(T));
            using (var flujo = new MemoryStream())
            {
                serializador.WriteObject(flujo, objeto);
                // WriteObject leaves the position at the end of the stream; without rewinding,
                // ReadObject would find no data to read.
                flujo.Position = 0;
                return (T)serializador.ReadObject(flujo);
            }
        }

        private static Jugador NuevoJugador(string login, int dificultad)
        {
            return new Jugador { Login = login, Nombre = "Ana", Apellidos = "Ruiz Gil", Password = "clave", Dificultad = dificultad };
        }

        /// <summary>
        /// Takes Persona so that both Jugador and PersonalMedico can be passed, keeping the
        /// shared-member checks in one place.
        /// </summary>
        private static void AssertPersona(Persona esperada, Persona leida)
        {
            // Id is never assigned in these tests, so this compares the value the original got at
            // construction with the value the copy ends up with.
            Assert.Equal(esperada.Id, leida.Id);
            Assert.Equal(esperada.Login, leida.Login);
            Assert.Equal(esperada.Nombre, leida.Nombre);
            Assert.Equal(esperada.Apellidos, leida.Apellidos);
            Assert.Equal(esperada.Password, leida.Password);
        }

        [Fact]
        public void JugadorVuelveConTodosSusMiembros()
        {
            var jugador = NuevoJugador("ana", 3);

            var leido = IdaYVuelta(jugador);

            AssertPersona(jugador, leido);
            Assert.Equal(3, leido.Dificultad);
        }

        [Fact]
        public void PersonalMedicoVuelveConTodosSusMiembros()
        {
            var medico = new PersonalMedico { Login = "lmora", Nombre = "Luis", Apellidos = "Mora", Password = "secreta", Centro = "Hospital Norte", Email = "luis@ejemplo.es" };

            var leido = IdaYVuelta(medico);

            AssertPersona(medico, leido);
            Assert.Equal("Hospital Norte", leido.Centro);
            Assert.Equal("luis@ejemplo.es", leido.Email);
        }

        [Fact]
        public void PartidaVuelveConSusJugadoresEnOrden()
        {
            var partida = new Partida { FechaFin = "13/12/2026 18:30:00", Finalizada = true, Puntuacion = 120, Dificultad = 2 };
            partida.Jugadores.Add(NuevoJugador("ana", 1));
            partida.Jugadores.Add(NuevoJugador("pepe", 4));

            var leida = IdaYVuelta(partida);

            Assert.Equal(partida.Id, leida.Id);
            // FechaInicio is not set in the initializer either, so the same comparison applies to
            // whatever value construction gave it.
            Assert.Equal(partida.FechaInicio, leida.FechaInicio);
            Assert.Equal("13/12/2026 18:30:00", leida.FechaFin);
            Assert.True(leida.Finalizada);
            Assert.Equal(120, leida.Puntuacion);
            Assert.Equal(2, leida.Dificultad);
            Assert.Equal(2, leida.Jugadores.Count);
            // Comparing item i with item i fails if players come back reordered, which a count
            // check alone would miss.
            for (int i = 0; i < 2; i++)
            {
                AssertPersona(partida.Jugadores[i], leida.Jugadores[i]);
                Assert.Equal(partida.Jugadores[i].Dificultad, leida.Jugadores[i].Dificultad);
            }
        }
    }
}
