/*
 * Keeps the digital-certificate table in step with a list of certificates and reads back the
 * certificate linked to a company. Atualizar looks each certificate up by its thumbprint, then
 * updates the existing row or inserts a new one, cutting text values to fixed lengths first.
 * ObterPorEmpresa joins the company-certificate link table to the certificate table. Both use one
 * IServicoDeDados taken from the StructureMap container in the constructor. Its parameter list is
 * emptied after every query or command, so parameters must be added right before each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dados.Base.Extensoes;
using Dominio.Base.Assinatura.Entidades;
using Dominio.Base.Assinatura.Repositorios;
using Dominio.Base.Dados;

namespace Dados.Base.Assinatura.Repositorios
{
    public class RepositorioDeCertificadoDigital : IRepositorioDeCertificadoDigital
    {
        public IServicoDeDados ServicoDeDados { get; set; }

        public RepositorioDeCertificadoDigital()
        {
            ServicoDeDados = StructureMap.ObjectFactory.GetInstance<IServicoDeDados>();
        }

        /// <summary>
        /// Removes every '\n' and then keeps at most tamanho characters: "AB\nCDEF" with tamanho 4
        /// becomes "ABCDEF" and then "ABCD". A value already shorter than tamanho comes back whole;
        /// conteudo must not be null, since Replace is called on it.
        /// </summary>
        private string CopiarString(string conteudo, int tamanho)
        {
            var valorParaRetorno = conteudo.Replace("\n", "");
            valorParaRetorno = valorParaRetorno.Length < tamanho ? valorParaRetorno : valorParaRetorno.Substring(0, tamanho);
            return valorParaRetorno;
        }

        public void Atualizar(List<CertificadoDigital> Certificados)
        {
            DataTable dt;

            // Each certificate costs one lookup and one write, each on its own connection opened
            // by ServicoDeDados.
            foreach (var Certificado in Certificados)
            {
                ServicoDeDados.AdicionarParametro("ImpressaoDigital", Certificado.ImpressaoDigital);

                dt = ServicoDeDados.ExecutarConsulta(@"Select IMPRESSAODIGITALCERTIFICADO,TIPOCERTIFICADO,EMITIDOPARACERTIFICADO,LOCALIZACAOCERTIFICADO,
                    VERSAOCERTIFICADO, ALGORITMOASSINATURACERTIFICADO, FUNCAOCRIPTOGRAFICAASSIMETRICA, DATAEMISSAOCERTIFICADO, DATAEXPIRACAOCERTIFICADO, EMISSORCERTIFICADO, TAMANHOCHAVECRIPTOGRAFICA, SENHAPINCERTIFICADO
                    From RHESOCIALCERTIFICADOSDIGITAIS Where IMPRESSAODIGITALCERTIFICADO = :ImpressaoDigital");

                // Added again because the lookup above cleared all parameters in
                // ExecutarConsulta's finally block; without it the write would have no value for
                // :ImpressaoDigital.
                ServicoDeDados.AdicionarParametro("ImpressaoDigital", Certificado.ImpressaoDigital);
                ServicoDeDados.AdicionarParametro("EmitidoPara", CopiarString(Certificado.EmitidoPara, 250));
                ServicoDeDados.AdicionarParametro("Localizacao", CopiarString(Certificado.Localizacao, 40));
                ServicoDeDados.AdicionarParametro("Versao", CopiarString(Certificado.Versao, 20));
                ServicoDeDados.AdicionarParametro("Algoritmo", CopiarString(Certificado.AlgoritmoDeAssinatura, 40));
                ServicoDeDados.AdicionarParametro("Funcao", CopiarString(Certificado.FuncaoCriptograficaAssimetrica, 100));
                ServicoDeDados.AdicionarParametro("DataEmissao", Certificado.DataDeEmissao);
                ServicoDeDados.AdicionarParametro("DataExpiracao", Certificado.DataDeExpiracao);
                ServicoDeDados.AdicionarParametro("Emissor", CopiarString(Certificado.Emissor, 250));
                ServicoDeDados.AdicionarParametro("Tamanho", CopiarString(Certificado.TamanhoDaChaveCriptografica, 40));

                // An existing row for the thumbprint means update; a null table or zero rows both
                // lead to the insert.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The update leaves TIPOCERTIFICADO and SENHAPINCERTIFICADO as stored; the
                    // certificate type is written only when the row is first inserted.
                    ServicoDeDados.ExecutarComando(@"UPDATE RHESOCIALCERTIFICADOSDIGITAIS SET EMITIDOPARACERTIFICADO = :EmitidoPara, LOCALIZACAOCERTIFICADO = :Localizacao, VERSAOCERTIFICADO = :Versao,
                        ALGORITMOASSINATURACERTIFICADO = :Algoritmo,FUNCAOCRIPTOGRAFICAASSIMETRICA = :Funcao,DATAEMISSAOCERTIFICADO = :DataEmissao, DATAEXPIRACAOCERTIFICADO = :DataExpiracao,
                        EMISSORCERTIFICADO = :Emissor,TAMANHOCHAVECRIPTOGRAFICA = :Tamanho Where IMPRESSAODIGITALCERTIFICADO = :ImpressaoDigital");
                }
                else
                {
                    // Added only on this branch, since only the INSERT names :TipoCertificado; the
                    // type is cut to 2 characters.
                    ServicoDeDados.AdicionarParametro("TipoCertificado", CopiarString(Certificado.TipoDoCertificado, 2));
                    ServicoDeDados.ExecutarComando(@"INSERT INTO RHESOCIALCERTIFICADOSDIGITAIS(IMPRESSAODIGITALCERTIFICADO,EMITIDOPARACERTIFICADO,LOCALIZACAOCERTIFICADO,
                        VERSAOCERTIFICADO,ALGORITMOASSINATURACERTIFICADO,FUNCAOCRIPTOGRAFICAASSIMETRICA,DATAEMISSAOCERTIFICADO,DATAEXPIRACAOCERTIFICADO,EMISSORCERTIFICADO,TAMANHOCHAVECRIPTOGRAFICA,TIPOCERTIFICADO) 
                        VALUES(:ImpressaoDigital,:EmitidoPara,:Localizacao,:Versao,:Algoritmo,:Funcao,:DataEmissao,:DataExpiracao,:Emissor,:Tamanho,:TipoCertificado)");
                }
            }
        }

        /// <summary>
        /// Returns the certificate joined to the given company, or null when the join yields no
        /// row; with several rows only the first is used, in whatever order the database returns
        /// them.
        /// </summary>
        public CertificadoDigital ObterPorEmpresa(string Empresa)
        {
            ServicoDeDados.AdicionarParametro("Empresa", Empresa);

            DataTable dt = ServicoDeDados.ExecutarConsulta(@"Select 
                B.IMPRESSAODIGITALCERTIFICADO, B.ALGORITMOASSINATURACERTIFICADO, B.DATAEMISSAOCERTIFICADO, B.DATAEXPIRACAOCERTIFICADO, B.EMISSORCERTIFICADO,
                B.EMITIDOPARACERTIFICADO, B.FUNCAOCRIPTOGRAFICAASSIMETRICA, B.LOCALIZACAOCERTIFICADO, B.SENHAPINCERTIFICADO, B.TIPOCERTIFICADO, B.TAMANHOCHAVECRIPTOGRAFICA, B.VERSAOCERTIFICADO                
                From RHESOCIALEMPRESACERTIFICADO A 
                Inner Join RHESOCIALCERTIFICADOSDIGITAIS B On A.IMPRESSAODIGITALCERTIFICADO = B.IMPRESSAODIGITALCERTIFICADO                     
                Where A.EMPRESA = :Empresa");

            if (dt != null && dt.Rows.Count > 0)
            {
                return new CertificadoDigital
                {
                    ImpressaoDigital = dt.Rows[0].Campo<string>("IMPRESSAODIGITALCERTIFICADO"),
                    AlgoritmoDeAssinatura = dt.Rows[0].Campo<string>("ALGORITMOASSINATURACERTIFICADO"),
                    DataDeEmissao = dt.Rows[0].Campo<DateTime>("DATAEMISSAOCERTIFICADO"),
                    DataDeExpiracao = dt.Rows[0].Campo<DateTime>("DATAEXPIRACAOCERTIFICADO"),
                    Emissor = dt.Rows[0].Campo<string>("EMISSORCERTIFICADO"),
                    EmitidoPara = dt.Rows[0].Campo<string>("EMITIDOPARACERTIFICADO"),
                    FuncaoCriptograficaAssimetrica = dt.Rows[0].Campo<string>("FUNCAOCRIPTOGRAFICAASSIMETRICA"),
                    Localizacao = dt.Rows[0].Campo<string>("LOCALIZACAOCERTIFICADO"),
                    SenhaPIN = dt.Rows[0].Campo<string>("SENHAPINCERTIFICADO"),
                    TipoDoCertificado = dt.Rows[0].Campo<string>("TIPOCERTIFICADO"),
                    TamanhoDaChaveCriptografica = dt.Rows[0].Campo<string>("TAMANHOCHAVECRIPTOGRAFICA"),
                    Versao = dt.Rows[0].Campo<string>("VERSAOCERTIFICADO")
                };
            }

            return null;
        }
    }
}
