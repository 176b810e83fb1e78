-- MariaDB schema of the Secretaria database (bririvik_bravotra): the tables and columns the pages use.

CREATE TABLE funcao (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Funcao VARCHAR(100) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE distrito (
  Distrito INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Distrito_Nome VARCHAR(100) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE eventosGeral (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  nomeEvento VARCHAR(150) NOT NULL,
  inscricao TINYINT(1) NOT NULL DEFAULT 0,
  DataEvento DATE NULL,
  DataIni DATE NULL,
  DataFim DATE NULL,
  Distrito INT NULL,
  Evento TEXT NULL,
  LogoEvento VARCHAR(255) NULL,
  codIgreja VARCHAR(50) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE inscritosEventosGeral (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  idEvento INT NOT NULL,
  Evento VARCHAR(150) NULL,
  Identificador VARCHAR(45) NULL,
  Nome VARCHAR(150) NOT NULL,
  Nascimento DATE NULL,
  Contato VARCHAR(50) NULL,
  Email VARCHAR(150) NULL,
  Igreja VARCHAR(100) NULL,
  Documento VARCHAR(30) NULL,
  Status VARCHAR(30) NULL,
  RolMembro INT NULL,
  CreatedAt DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  Distrito INT NULL,
  participante VARCHAR(50) NULL,
  valor_pago DECIMAL(10,2) NULL,
  forma_pagamento VARCHAR(30) NULL,
  data_pagamento DATE NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE cursos (
  codigoCurso BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Curso VARCHAR(150) NOT NULL,
  imagemCurso VARCHAR(255) NULL,
  PreRequisito TINYINT(1) NOT NULL DEFAULT 0,
  Requisito BIGINT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE turma (
  idTurma BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  codigoCurso BIGINT NULL,
  DataCurso DATE NULL,
  inicioDivulgacao DATE NULL,
  fimDivulgacao DATE NULL,
  valor DECIMAL(10,2) NULL,
  RolMembro INT NULL,
  Distrito INT NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'emAberto',
  Curso VARCHAR(150) NULL,
  Professor VARCHAR(150) NULL,
  imagemCurso VARCHAR(255) NULL,
  PreRequisito TINYINT(1) NULL,
  Requisito BIGINT NULL,
  Email VARCHAR(150) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE inscritosCursos (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  idTurma BIGINT NOT NULL,
  codigoCurso BIGINT NULL,
  Curso VARCHAR(150) NULL,
  DataCurso DATE NULL,
  Documento VARCHAR(30) NULL,
  RolMembro INT NULL,
  Nome VARCHAR(150) NOT NULL,
  Nascimento DATE NULL,
  Contato VARCHAR(50) NULL,
  Email VARCHAR(150) NULL,
  Igreja VARCHAR(100) NULL,
  Status VARCHAR(30) NULL,
  Nota VARCHAR(10) NULL,
  Frequencia VARCHAR(10) NULL,
  Situacao VARCHAR(30) NULL,
  CreatedAt DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  CriadoPor VARCHAR(50) NULL,
  valor_pago DECIMAL(10,2) NULL,
  data_pagamento DATE NULL,
  forma_pagamento VARCHAR(30) NULL,
  participante VARCHAR(50) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE membros (
  id INT NOT NULL AUTO_INCREMENT UNIQUE,
  RolMembro INT NOT NULL PRIMARY KEY,
  Igreja VARCHAR(100) NULL,
  Nome VARCHAR(150) NOT NULL,
  foto VARCHAR(255) NULL,
  Celula INT NULL,
  Distrito INT NULL,
  Coordenacao INT NULL,
  Supervisao INT NULL,
  Discipulador VARCHAR(150) NULL,
  TelCelular VARCHAR(25) NULL,
  TelFixo VARCHAR(25) NULL,
  Email VARCHAR(150) NULL,
  Sexo VARCHAR(20) NULL,
  EstadoCivil VARCHAR(30) NULL,
  Naturalidade VARCHAR(100) NULL,
  Nascimento DATE NULL,
  Situacao VARCHAR(20) NULL,
  MOTIVO VARCHAR(255) NULL,
  Conversao DATE NULL,
  Batismo DATE NULL,
  CEP VARCHAR(10) NULL,
  Logradouro VARCHAR(150) NULL,
  Bairro VARCHAR(100) NULL,
  Complemento VARCHAR(100) NULL,
  Localidade VARCHAR(100) NULL,
  UF VARCHAR(2) NULL,
  Numero INT NULL,
  CPF VARCHAR(14) NULL,
  RG VARCHAR(20) NULL,
  FormacaoAcademica VARCHAR(100) NULL,
  Profissao VARCHAR(100) NULL,
  Pai VARCHAR(150) NULL,
  Mae VARCHAR(150) NULL,
  CriadoEm DATETIME NULL,
  AtualizadoEm DATETIME NULL,
  AtualizadoPor VARCHAR(50) NULL,
  CriadoPor VARCHAR(50) NULL,
  idFuncao BIGINT NULL,
  Funcao VARCHAR(100) NULL,
  GrauMinisterial VARCHAR(100) NULL,
  idNucleo BIGINT NULL,
  nomeNucleo VARCHAR(100) NULL,
  senha VARCHAR(100) NULL,
  conjuge VARCHAR(150) NULL,
  DtApresentacaoCrianca DATE NULL,
  ObsMembro TEXT NULL,
  CC_ID BIGINT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE lideranca (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Funcao VARCHAR(100) NOT NULL,
  Nome VARCHAR(150) NOT NULL,
  Nascimento DATE NULL,
  RolMembro INT NULL,
  Email VARCHAR(150) NULL,
  Sexo VARCHAR(20) NULL,
  foto VARCHAR(255) NULL,
  Igreja VARCHAR(100) NULL,
  Celula INT NULL,
  Distrito INT NULL,
  Coordenacao INT NULL,
  Supervisao INT NULL,
  CriadoEm DATETIME NULL,
  AtualizadoEm DATETIME NULL,
  CriadoPor VARCHAR(50) NULL,
  AtualizadoPor VARCHAR(50) NULL,
  Nucleo BIGINT NULL,
  idTurma BIGINT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE celulas (
  Celula INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Nome VARCHAR(100) NOT NULL,
  Supervisao INT NULL,
  Anfitriao VARCHAR(150) NULL,
  CriadoEm DATETIME NULL,
  CriandoPor VARCHAR(50) NULL,
  AtualizadoEm DATETIME NULL,
  AtualizadoPor VARCHAR(50) NULL,
  Distrito INT NULL,
  Coordenacao INT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE cordenacao (
  Coordenacao INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Coordenacao_Nome VARCHAR(100) NOT NULL,
  Distrito INT NULL,
  CriadoEm DATETIME NULL,
  CriadoPor VARCHAR(50) NULL,
  AtualizadoEm DATETIME NULL,
  AtualizadoPor VARCHAR(50) NULL,
  Status TINYINT(1) NOT NULL DEFAULT 1
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE supervisao (
  Supervisao INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Supervisao_Nome VARCHAR(100) NOT NULL,
  CriadoEm DATETIME NULL,
  CriadoPor VARCHAR(50) NULL,
  AtualizadoEm DATETIME NULL,
  AtualizadoPor VARCHAR(50) NULL,
  Coordenacao INT NULL,
  Distrito INT NULL,
  Status TINYINT(1) NOT NULL DEFAULT 1
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE boletim (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Data DATE NOT NULL,
  semana INT NULL,
  titulo VARCHAR(200) NOT NULL,
  introducao TEXT NULL,
  conclusao TEXT NULL,
  ponto1 VARCHAR(255) NULL, ponto2 VARCHAR(255) NULL, ponto3 VARCHAR(255) NULL, ponto4 VARCHAR(255) NULL, ponto5 VARCHAR(255) NULL,
  ponto6 VARCHAR(255) NULL, ponto7 VARCHAR(255) NULL, ponto8 VARCHAR(255) NULL, ponto9 VARCHAR(255) NULL, ponto10 VARCHAR(255) NULL,
  conteudo1 TEXT NULL, conteudo2 TEXT NULL, conteudo3 TEXT NULL, conteudo4 TEXT NULL, conteudo5 TEXT NULL,
  conteudo6 TEXT NULL, conteudo7 TEXT NULL, conteudo8 TEXT NULL, conteudo9 TEXT NULL, conteudo10 TEXT NULL,
  Autor VARCHAR(150) NOT NULL,
  Distrito INT NULL
) DEFAULT CHARSET = utf8mb4;
